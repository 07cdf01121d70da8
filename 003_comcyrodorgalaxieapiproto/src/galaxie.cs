/*
 * Defines protobuf-net message contracts that carry an API error: a required numeric error kind
 * and text message, optional detail sub-messages for two specific failure kinds, and a repeated
 * list of free-form key/value pairs. GError is the root message; it embeds
 * GInvalidChannelIdDetail, GInvalidCategoryOption and GKeyValuePair entries by field tag, and its
 * nested Type class only scopes the Enum of error kinds. Each class implements IExtensible so that
 * fields it does not declare are kept in a lazily created extension store instead of being
 * dropped. The wire identity of every field and enum member is its declared number, not its name
 * or position in the source.
 */
namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// The contract name set here is the message name protobuf-net uses, for example when it
  /// generates a schema from these types; the binary wire format carries only field numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GError")]
  public class GError : global::ProtoBuf.IExtensible {
    public GError() {}
    
    /// <summary>
    /// Starts as ERROR_BAD_PARAMETER because that member has value 0, the default of any C# enum,
    /// so a fresh GError reports that kind until type is assigned.
    /// </summary>
    private com.cyrodor.galaxie.api.proto.GError.Type.Enum _type;
    /// <summary>
    /// Field 1, marked required, so it is written even when it holds the 0 default. TwosComplement
    /// stores the enum's number as a plain varint: ERROR_INVALID_CHANNEL_ID (29) fits in one byte
    /// after the key byte 0x08 ((1 &lt;&lt; 3) | 0), while ERROR_APPLE_COMMUNICATION_FAILURE (130)
    /// needs two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.cyrodor.galaxie.api.proto.GError.Type.Enum type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Holds the human-readable text sent alongside type; nothing here checks it against the error
    /// kind or limits its length.
    /// </summary>
    private string _message;
    /// <summary>
    /// Field 2 is a length-delimited string whose key byte is (2 &lt;&lt; 3) | 2 = 18; the text is
    /// written as UTF-8 bytes preceded by their byte count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message {
      get { return _message; }
      set { _message = value; }
    }
    /// <summary>
    /// Carries no data fields of its own and serves only to scope Enum, so the kinds are referenced
    /// as GError.Type.Enum.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Type")]
    public class Type : global::ProtoBuf.IExtensible {
      public Type() {}
      /// <summary>
      /// Members are matched on the wire by the Value in each ProtoEnum attribute, so their order
      /// here does not matter, and the numbers jump around. Changing a number, or reusing a retired
      /// one, changes what already-sent data means; new kinds need a number not yet taken.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum {
            /// <summary>
            /// Value 0 is also the default of the type field, so an unassigned GError reads as this
            /// kind.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_BAD_PARAMETER", Value=0)]
            ERROR_BAD_PARAMETER = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_OPERATOR_TOKEN", Value=1)]
            ERROR_INVALID_OPERATOR_TOKEN = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_SESSION_TOKEN", Value=2)]
            ERROR_INVALID_SESSION_TOKEN = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_UNKNOWN_ERROR", Value=3)]
            ERROR_UNKNOWN_ERROR = 3,
            /// <summary>
            /// Declared before the member numbered 12, which shows the source order has no bearing
            /// on the number each member carries.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_UNIMPLEMENTED_FUNCTIONALITY", Value=13)]
            ERROR_UNIMPLEMENTED_FUNCTIONALITY = 13,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_OUTDATED_CLIENT_VERSION", Value=12)]
            ERROR_OUTDATED_CLIENT_VERSION = 12,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_ACCESS_DENIED", Value=14)]
            ERROR_ACCESS_DENIED = 14,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_DYNAMODB_LOW_THROUGHPUT", Value=22)]
            ERROR_DYNAMODB_LOW_THROUGHPUT = 22,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CALL_NOT_ALLOWED", Value=53)]
            ERROR_CALL_NOT_ALLOWED = 53,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_MAINTENANCE", Value=63)]
            ERROR_MAINTENANCE = 63,
            /// <summary>
            /// Numbered 60 but listed after 63; a lookup by number works only through the Value
            /// given here.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_REFRESH_SESSION_NEEDED", Value=60)]
            ERROR_REFRESH_SESSION_NEEDED = 60,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CANNOT_VALIDATE_WITH_OPERATOR", Value=4)]
            ERROR_CANNOT_VALIDATE_WITH_OPERATOR = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_CREDENTIALS", Value=6)]
            ERROR_INVALID_CREDENTIALS = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_EMAIL", Value=8)]
            ERROR_INVALID_EMAIL = 8,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_APP_STORE_RECEIPT_EXPIRED", Value=10)]
            ERROR_APP_STORE_RECEIPT_EXPIRED = 10,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_MAX_NUMBER_PROFILE_REACHED", Value=11)]
            ERROR_MAX_NUMBER_PROFILE_REACHED = 11,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_REACHED_SKIP_LIMIT", Value=16)]
            ERROR_REACHED_SKIP_LIMIT = 16,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_REACHED_FAVORITES_LIMIT", Value=17)]
            ERROR_REACHED_FAVORITES_LIMIT = 17,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_TOO_MANY_OPEN_SESSIONS", Value=18)]
            ERROR_TOO_MANY_OPEN_SESSIONS = 18,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_NOT_ENOUGH_CONTENT_TO_PLAY_CHANNEL", Value=20)]
            ERROR_NOT_ENOUGH_CONTENT_TO_PLAY_CHANNEL = 20,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROFILE_NAME_TOO_LONG", Value=21)]
            ERROR_PROFILE_NAME_TOO_LONG = 21,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CURRENT_PROFILE_ID_DELETED", Value=24)]
            ERROR_CURRENT_PROFILE_ID_DELETED = 24,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CURRENT_PROFILE_ID_RESET", Value=25)]
            ERROR_CURRENT_PROFILE_ID_RESET = 25,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROFILE_ID_NOT_FOUND", Value=26)]
            ERROR_PROFILE_ID_NOT_FOUND = 26,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_SONG_POSITION_NOT_FOUND", Value=27)]
            ERROR_SONG_POSITION_NOT_FOUND = 27,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_CHANNEL_ID", Value=29)]
            ERROR_INVALID_CHANNEL_ID = 29,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_VIDEO_PLAYLIST_MODIFIED", Value=30)]
            ERROR_VIDEO_PLAYLIST_MODIFIED = 30,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_REACHED_USER_PLAYLIST_LIMIT", Value=32)]
            ERROR_REACHED_USER_PLAYLIST_LIMIT = 32,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_REACHED_USER_PLAYLIST_ENTRIES_LIMIT", Value=33)]
            ERROR_REACHED_USER_PLAYLIST_ENTRIES_LIMIT = 33,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PLAYLIST_NAME_TOO_LONG", Value=34)]
            ERROR_PLAYLIST_NAME_TOO_LONG = 34,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_VIDEO_NOT_LICENSED", Value=35)]
            ERROR_VIDEO_NOT_LICENSED = 35,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_VIDEO_PLAYLIST_EMPTY", Value=36)]
            ERROR_VIDEO_PLAYLIST_EMPTY = 36,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_VIDEO_MEDIAFILE_ABSENT", Value=37)]
            ERROR_VIDEO_MEDIAFILE_ABSENT = 37,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_ADOBE_ENCRYPTION", Value=39)]
            ERROR_ADOBE_ENCRYPTION = 39,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_MEDIA_TOKEN", Value=40)]
            ERROR_INVALID_MEDIA_TOKEN = 40,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PASSWORD_LENGTH_TOO_SMALL", Value=41)]
            ERROR_PASSWORD_LENGTH_TOO_SMALL = 41,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PASSWORD_LENGTH_TOO_LONG", Value=43)]
            ERROR_PASSWORD_LENGTH_TOO_LONG = 43,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USERNAME_ALREADY_EXIST", Value=42)]
            ERROR_USERNAME_ALREADY_EXIST = 42,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_TRIAL_PERIOD_EXPIRED", Value=44)]
            ERROR_TRIAL_PERIOD_EXPIRED = 44,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_TRIAL_UNLINKED", Value=45)]
            ERROR_TRIAL_UNLINKED = 45,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_NOT_OFFERED_BY_OPERATOR", Value=46)]
            ERROR_NOT_OFFERED_BY_OPERATOR = 46,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INCOMPATIBLE_SUBSCRIPTION_PLAN", Value=47)]
            ERROR_INCOMPATIBLE_SUBSCRIPTION_PLAN = 47,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_HAS_BEEN_USED_IN_PREVIOUS_SUBSCRIPTION", Value=48)]
            ERROR_HAS_BEEN_USED_IN_PREVIOUS_SUBSCRIPTION = 48,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_RECEIPT", Value=49)]
            ERROR_INVALID_RECEIPT = 49,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROFILE_NOT_LINKED_TO_IDENTITY", Value=50)]
            ERROR_PROFILE_NOT_LINKED_TO_IDENTITY = 50,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROFILE_ALREADY_LINKED_TO_SAME_IDENTITY_TYPE", Value=51)]
            ERROR_PROFILE_ALREADY_LINKED_TO_SAME_IDENTITY_TYPE = 51,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROFILE_ALREADY_PERMANENT", Value=52)]
            ERROR_PROFILE_ALREADY_PERMANENT = 52,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_UNSUPPORTED_LOGIN_MODE", Value=54)]
            ERROR_UNSUPPORTED_LOGIN_MODE = 54,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_MAX_GRACE_PERIOD_USED", Value=55)]
            ERROR_MAX_GRACE_PERIOD_USED = 55,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_PASSWORD", Value=56)]
            ERROR_INVALID_PASSWORD = 56,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_WATERMARK_MISMATCH", Value=57)]
            ERROR_WATERMARK_MISMATCH = 57,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_WATERMARK_NOT_AVAILABLE", Value=58)]
            ERROR_WATERMARK_NOT_AVAILABLE = 58,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_WATERMARK_NOT_SUPPORTED_USE_ALTERNATE_METHOD", Value=69)]
            ERROR_WATERMARK_NOT_SUPPORTED_USE_ALTERNATE_METHOD = 69,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_UNABLE_TO_SEND_EMAIL", Value=59)]
            ERROR_UNABLE_TO_SEND_EMAIL = 59,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_FACEBOOK_COMMUNICATION", Value=61)]
            ERROR_FACEBOOK_COMMUNICATION = 61,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USER_DEACTIVATED", Value=62)]
            ERROR_USER_DEACTIVATED = 62,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CONCERT_MEDIAFILE_ABSENT", Value=64)]
            ERROR_CONCERT_MEDIAFILE_ABSENT = 64,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_PAIRING_CODE", Value=65)]
            ERROR_INVALID_PAIRING_CODE = 65,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_ALREADY_REDEEMED_PAIRING_CODE", Value=66)]
            ERROR_ALREADY_REDEEMED_PAIRING_CODE = 66,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_EXPIRED_PAIRING_CODE", Value=67)]
            ERROR_EXPIRED_PAIRING_CODE = 67,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_SECURED_TOKEN_ENCRYPTION", Value=70)]
            ERROR_SECURED_TOKEN_ENCRYPTION = 70,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_SECURED_TOKEN", Value=71)]
            ERROR_INVALID_SECURED_TOKEN = 71,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_EXPIRED_SECURED_TOKEN", Value=72)]
            ERROR_EXPIRED_SECURED_TOKEN = 72,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_UNSUPPORTED_PRODUCT", Value=73)]
            ERROR_UNSUPPORTED_PRODUCT = 73,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PAYPAL_ERROR", Value=75)]
            ERROR_PAYPAL_ERROR = 75,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_ORDER_STATE", Value=76)]
            ERROR_INVALID_ORDER_STATE = 76,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_ORDER_PROMO_MISMATCH", Value=77)]
            ERROR_ORDER_PROMO_MISMATCH = 77,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROMO_CODE_INVALID", Value=78)]
            ERROR_PROMO_CODE_INVALID = 78,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROMO_CODE_EXPIRED", Value=79)]
            ERROR_PROMO_CODE_EXPIRED = 79,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROMO_CODE_MAX_USE_REACHED", Value=80)]
            ERROR_PROMO_CODE_MAX_USE_REACHED = 80,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROMO_CODE_ALREADY_USED", Value=81)]
            ERROR_PROMO_CODE_ALREADY_USED = 81,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROMO_CODE_WRONG_CONTEXT", Value=87)]
            ERROR_PROMO_CODE_WRONG_CONTEXT = 87,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROMO_CODE_MARKED_AS_INVALID", Value=90)]
            ERROR_PROMO_CODE_MARKED_AS_INVALID = 90,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CONCERT_NOT_LICENSED", Value=82)]
            ERROR_CONCERT_NOT_LICENSED = 82,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_LEGACY_USER_ALREADY_MERGED", Value=83)]
            ERROR_LEGACY_USER_ALREADY_MERGED = 83,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_LEGACY_USER_NOT_FOUND", Value=84)]
            ERROR_LEGACY_USER_NOT_FOUND = 84,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_TOO_MANY_FAILED_ATTEMPTS", Value=85)]
            ERROR_TOO_MANY_FAILED_ATTEMPTS = 85,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_SERIAL_NUMBER", Value=86)]
            ERROR_INVALID_SERIAL_NUMBER = 86,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_SMC_MODEL_NOT_FOUND", Value=88)]
            ERROR_SMC_MODEL_NOT_FOUND = 88,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PAYMENT_SERVICE_ERROR", Value=91)]
            ERROR_PAYMENT_SERVICE_ERROR = 91,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_NO_KARAOKE_MEDIA_FOUND", Value=94)]
            ERROR_NO_KARAOKE_MEDIA_FOUND = 94,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_DOUBLE_SUBMIT", Value=95)]
            ERROR_DOUBLE_SUBMIT = 95,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_KARAOKE_NOT_LICENSED", Value=96)]
            ERROR_KARAOKE_NOT_LICENSED = 96,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_OAUTH_ACCESS_TOKEN", Value=97)]
            ERROR_INVALID_OAUTH_ACCESS_TOKEN = 97,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_FACEBOOK_ACCOUNT_NOT_VALID", Value=92)]
            ERROR_FACEBOOK_ACCOUNT_NOT_VALID = 92,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_APPLE_ACCOUNT_NOT_VALID", Value=123)]
            ERROR_APPLE_ACCOUNT_NOT_VALID = 123,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_USER_ID", Value=93)]
            ERROR_INVALID_USER_ID = 93,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_DEVICE_NOT_FOUND", Value=68)]
            ERROR_DEVICE_NOT_FOUND = 68,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROMO_CODE_UNUSED", Value=89)]
            ERROR_PROMO_CODE_UNUSED = 89,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_AMAZON_COMMUNICATION", Value=109)]
            ERROR_AMAZON_COMMUNICATION = 109,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_AMAZON_ACCOUNT_NOT_VALID", Value=110)]
            ERROR_AMAZON_ACCOUNT_NOT_VALID = 110,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_AMAZON_COMMUNICATION_FAILURE", Value=111)]
            ERROR_AMAZON_COMMUNICATION_FAILURE = 111,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_AMAZON_CONTENT_PARSING_FAILURE", Value=112)]
            ERROR_AMAZON_CONTENT_PARSING_FAILURE = 112,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_AMAZON_CLIENT_ID_NOT_SUPPORTED_FOR_PRODUCT", Value=113)]
            ERROR_AMAZON_CLIENT_ID_NOT_SUPPORTED_FOR_PRODUCT = 113,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_AMAZON_INVALID_ACCESS_TOKEN", Value=114)]
            ERROR_AMAZON_INVALID_ACCESS_TOKEN = 114,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_AMAZON_ACCOUNT_NOT_FOUND", Value=115)]
            ERROR_AMAZON_ACCOUNT_NOT_FOUND = 115,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USER_ALREADY_EXISTS", Value=7)]
            ERROR_USER_ALREADY_EXISTS = 7,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CANNOT_START_TRIAL", Value=19)]
            ERROR_CANNOT_START_TRIAL = 19,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_ROVI_METADATA_ACCESS_DENIED", Value=28)]
            ERROR_ROVI_METADATA_ACCESS_DENIED = 28,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_USER_NOT_LOGGED_IN", Value=38)]
            ERROR_USER_NOT_LOGGED_IN = 38,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_RECEIPT_EXPIRED", Value=98)]
            ERROR_RECEIPT_EXPIRED = 98,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_RECEIPT_INCOMPLETE", Value=99)]
            ERROR_RECEIPT_INCOMPLETE = 99,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_ACTIVATION_CODE_ALREADY_EXISTS", Value=100)]
            ERROR_ACTIVATION_CODE_ALREADY_EXISTS = 100,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_ACTIVATION_CODE_NOT_FOUND", Value=101)]
            ERROR_ACTIVATION_CODE_NOT_FOUND = 101,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_ACTIVATION_CODE_UNUSED", Value=102)]
            ERROR_ACTIVATION_CODE_UNUSED = 102,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CODE_CONSUMPTION_DATA_NOT_FOUND", Value=103)]
            ERROR_CODE_CONSUMPTION_DATA_NOT_FOUND = 103,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CODE_CONSUMPTION_DATA_DEVICE_MISMATCH", Value=104)]
            ERROR_CODE_CONSUMPTION_DATA_DEVICE_MISMATCH = 104,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_DUPLICATE_ID", Value=105)]
            ERROR_DUPLICATE_ID = 105,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_NOT_ENOUGH_CHANNELS", Value=106)]
            ERROR_NOT_ENOUGH_CHANNELS = 106,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_CANNOT_GENERATE_MIX", Value=107)]
            ERROR_CANNOT_GENERATE_MIX = 107,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_TOO_MANY_CHANNELS", Value=108)]
            ERROR_TOO_MANY_CHANNELS = 108,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_EMPTY_MIX_CHANNEL", Value=125)]
            ERROR_EMPTY_MIX_CHANNEL = 125,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INVALID_CATEGORY_OPTION", Value=116)]
            ERROR_INVALID_CATEGORY_OPTION = 116,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_NO_LANGUAGE_FOR_OPTION", Value=117)]
            ERROR_NO_LANGUAGE_FOR_OPTION = 117,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_STORE_ACCOUNT_NOT_FOUND", Value=118)]
            ERROR_STORE_ACCOUNT_NOT_FOUND = 118,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_GENERATING_COVER", Value=119)]
            ERROR_GENERATING_COVER = 119,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_UNSUPPORTED_FEATURE", Value=120)]
            ERROR_UNSUPPORTED_FEATURE = 120,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_PROMO_CODE_UNUSABLE", Value=121)]
            ERROR_PROMO_CODE_UNUSABLE = 121,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_RADIO_SERVICE_ERROR", Value=122)]
            ERROR_RADIO_SERVICE_ERROR = 122,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_APPLE_COMMUNICATION", Value=124)]
            ERROR_APPLE_COMMUNICATION = 124,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_APPLE_INVALID_ACCESS_TOKEN", Value=126)]
            ERROR_APPLE_INVALID_ACCESS_TOKEN = 126,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_BAD_GATEWAY", Value=127)]
            ERROR_BAD_GATEWAY = 127,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_SERVICE_UNAVAILABLE", Value=128)]
            ERROR_SERVICE_UNAVAILABLE = 128,
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_SOCIAL_LOGIN_MISSING_EMAIL", Value=129)]
            ERROR_SOCIAL_LOGIN_MISSING_EMAIL = 129,
            /// <summary>
            /// Has the highest number declared, so any number above 130 arriving in the type field
            /// has no named member in this enum.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_APPLE_COMMUNICATION_FAILURE", Value=130)]
            ERROR_APPLE_COMMUNICATION_FAILURE = 130
      }
      
      /// <summary>
      /// Created only when protobuf-net asks with createIfMissing set, so a Type that never meets
      /// undeclared fields keeps this null.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Explicit interface implementation, so it is reachable only through an IExtensible
      /// reference; protobuf-net calls it to store and fetch fields this class does not declare,
      /// which keeps them when a message is read and written back.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Null means the detail is absent and field 3 is left out of the output; the class does not
    /// require it to be set when type is ERROR_INVALID_CHANNEL_ID or to be cleared for other kinds.
    /// </summary>
    private com.cyrodor.galaxie.api.proto.GError.GInvalidChannelIdDetail _invalid_channel_id_detail = null;
    /// <summary>
    /// Optional field 3, written as a length-delimited embedded message holding a
    /// GInvalidChannelIdDetail. The DefaultValue(null) attribute tells protobuf-net that null is
    /// the value for which nothing is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"invalid_channel_id_detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.cyrodor.galaxie.api.proto.GError.GInvalidChannelIdDetail invalid_channel_id_detail {
      get { return _invalid_channel_id_detail; }
      set { _invalid_channel_id_detail = value; }
    }
    
    /// <summary>
    /// Same absent-when-null rule as the channel detail; setting it does not change type, so
    /// callers set both together.
    /// </summary>
    private com.cyrodor.galaxie.api.proto.GError.GInvalidCategoryOption _invalid_category_option = null;
    /// <summary>
    /// Tag 5 was given after additional_error_info took 4, so the tags do not follow declaration
    /// order; only the number in ProtoMember decides which field is which.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"invalid_category_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.cyrodor.galaxie.api.proto.GError.GInvalidCategoryOption invalid_category_option {
      get { return _invalid_category_option; }
      set { _invalid_category_option = value; }
    }
    /// <summary>
    /// Readonly and created at construction, so the list is never null; during deserialization
    /// protobuf-net appends each incoming entry to this same instance instead of replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GKeyValuePair> _additional_error_info = new global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GKeyValuePair>();
    /// <summary>
    /// Repeated field 4: each pair goes out as its own length-delimited entry tagged 4, in list
    /// order. An empty list writes nothing, and duplicate keys are sent as separate entries, since
    /// this is a list, not a map.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"additional_error_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GKeyValuePair> additional_error_info {
      get { return _additional_error_info; }
    }
  
    /// <summary>
    /// Sub-message for field 3 of GError; it holds only the repeated channel identifiers that the
    /// error refers to.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GInvalidChannelIdDetail")]
    public class GInvalidChannelIdDetail : global::ProtoBuf.IExtensible {
      public GInvalidChannelIdDetail() {}
      
      /// <summary>
      /// Getter-only and never null; callers add identifiers to it, and decoding appends them in
      /// wire order. Empty strings and repeated identifiers pass through unchanged.
      /// </summary>
      private readonly global::System.Collections.Generic.List<string> _channel_id = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMember(1, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> channel_id {
        get { return _channel_id; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
      
    /// <summary>
    /// Sub-message for field 5 of GError, naming a category and one option within it; both fields
    /// are required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GInvalidCategoryOption")]
    public class GInvalidCategoryOption : global::ProtoBuf.IExtensible {
      public GInvalidCategoryOption() {}
      
      /// <summary>
      /// Field 1 of this sub-message, a required string that is written even when empty.
      /// </summary>
      private string _category_id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"category_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string category_id {
        get { return _category_id; }
        set { _category_id = value; }
      }
      /// <summary>
      /// A long, so the option number may use the full 64-bit range.
      /// </summary>
      private long _option_id;
      /// <summary>
      /// TwosComplement writes a plain varint, so a small positive id such as 42 takes one byte,
      /// while any negative value is sign-extended to 64 bits and always costs ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"option_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long option_id {
        get { return _option_id; }
        set { _option_id = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
      /// <summary>
      /// Extension store for GError itself, separate from the ones in its nested classes, so
      /// undeclared fields found at GError's level are kept here.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Generic pair used by GError.additional_error_info to carry extra error data that has no
  /// dedicated field; both parts are plain strings.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKeyValuePair")]
  public class GKeyValuePair : global::ProtoBuf.IExtensible {
    public GKeyValuePair() {}
    
    /// <summary>
    /// Required field 1; an empty string is still written, and no uniqueness among keys is enforced
    /// here or in the list that holds the pairs.
    /// </summary>
    private string _key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// Required field 2. Inside the setter, value refers to the incoming argument, not to this
    /// property, so the assignment stores the new string.
    /// </summary>
    private string _value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string value {
      get { return _value; }
      set { _value = value; }
    }
    /// <summary>
    /// Extension store for GKeyValuePair, created on first request like the others, so pairs with
    /// extra undeclared fields keep them through a read and re-write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

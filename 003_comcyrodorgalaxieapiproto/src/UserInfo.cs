/*
 * Defines protobuf-net message contracts for a user's discounts and selected karaoke format,
 * personal data lookup and update, legacy-store account lookup and merge emails, and electronic
 * program guide queries. Requests and responses are paired by name and nest the shared GSession,
 * GRequestContext, GPersonalData, GDiscount and GElectronicProgramGuide messages. Required fields
 * are plain backing fields. Optional fields keep a nullable backing field, and an XxxSpecified /
 * ShouldSerializeXxx / ResetXxx trio tracks presence, so an unset field and one set to its default
 * stay distinct on the wire. Every message keeps an extension object so unknown fields can be
 * carried along rather than dropped.
 */
namespace com.cyrodor.galaxie.api.proto
{
  /// <summary>
  /// Carries the discounts available to a user and, optionally, the karaoke model or file format
  /// the user has selected.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GUserInfo")]
  public class GUserInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated field held in a readonly list with only a getter, so the property is never null.
    /// Callers and the deserializer add to this instance instead of replacing it, and an empty list
    /// simply writes nothing for tag 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GDiscount> _available_discount = new global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GDiscount>();
    [global::ProtoBuf.ProtoMember(1, Name=@"available_discount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GDiscount> available_discount
    {
      get { return _available_discount; }
    }
  
    /// <summary>
    /// Null means the field was never set or was cleared. This null, not the string's content, is
    /// what decides whether tag 2 is written.
    /// </summary>
    private string _selected_karaoke_model_or_file_format;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selected_karaoke_model_or_file_format", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string selected_karaoke_model_or_file_format
    {
      // Reads of an unset value return an empty string rather than null, so callers cannot tell
      // unset from an explicit "" through this getter and must use the Specified property instead.
      get { return _selected_karaoke_model_or_file_format ?? ""; }
      set { _selected_karaoke_model_or_file_format = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool selected_karaoke_model_or_file_formatSpecified
    {
      // Presence flag: true whenever a value, including an empty string, has been assigned.
      get { return _selected_karaoke_model_or_file_format != null; }
      // Only changes state when the requested flag differs from the current one. Setting true on
      // an unset field stores "" (the getter's fallback), so an empty string will then be
      // serialized. Setting false on a set field nulls it. Setting true on a field that already
      // holds "abc" leaves "abc" untouched.
      set { if (value == (_selected_karaoke_model_or_file_format == null)) _selected_karaoke_model_or_file_format = value ? this.selected_karaoke_model_or_file_format : default(string); }
    }
    /// <summary>
    /// Follows the ShouldSerialize naming pattern, so the field is emitted only when present; an
    /// empty string that was explicitly set is still written.
    /// </summary>
    private bool ShouldSerializeselected_karaoke_model_or_file_format() { return selected_karaoke_model_or_file_formatSpecified; }
    /// <summary>
    /// Reset pattern companion that clears the field back to unset through the Specified setter.
    /// </summary>
    private void Resetselected_karaoke_model_or_file_format() { selected_karaoke_model_or_file_formatSpecified = false; }

    /// <summary>
    /// Lazily created store for fields the contract does not declare, filled only when the library
    /// asks for it; it starts as null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to the library helper, which creates and caches the extension in the field when
    /// createIfMissing is true and otherwise may hand back null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request that selects a karaoke file format or model for the session identified by the token,
  /// by passing its code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSelectKaraokeFileFormatOrModelRequest")]
  public class UserSelectKaraokeFileFormatOrModelRequest : global::ProtoBuf.IExtensible
  {
    private string _session_token;
    /// <summary>
    /// Marked required, so the value is meant to be present on every message; the getter returns
    /// null, not "", until it is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply to a format or model selection, carrying the updated session and optionally a count of
  /// cart items still lacking a file format.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSelectKaraokeFileFormatOrModelResponse")]
  public class UserSelectKaraokeFileFormatOrModelResponse : global::ProtoBuf.IExtensible
  {
    private com.cyrodor.galaxie.api.proto.GSession _session;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public com.cyrodor.galaxie.api.proto.GSession session
    {
      get { return _session; }
      set { _session = value; }
    }
    /// <summary>
    /// Nullable int so "not sent" can be told apart from a count of zero.
    /// </summary>
    private int? _nb_cart_item_missing_file_format;
    /// <summary>
    /// TwosComplement encodes the count as a plain varint; small non-negative counts take one byte,
    /// while a negative value would take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nb_cart_item_missing_file_format", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nb_cart_item_missing_file_format
    {
      // An unset count reads as 0. Check nb_cart_item_missing_file_formatSpecified before treating
      // 0 as "no items missing".
      get { return _nb_cart_item_missing_file_format ?? default(int); }
      set { _nb_cart_item_missing_file_format = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nb_cart_item_missing_file_formatSpecified
    {
      get { return _nb_cart_item_missing_file_format != null; }
      // Setting this flag true while unset stores 0, so a zero count is then written explicitly.
      // Setting it false drops any stored count.
      set { if (value == (_nb_cart_item_missing_file_format == null)) _nb_cart_item_missing_file_format = value ? this.nb_cart_item_missing_file_format : default(int?); }
    }
    private bool ShouldSerializenb_cart_item_missing_file_format() { return nb_cart_item_missing_file_formatSpecified; }
    private void Resetnb_cart_item_missing_file_format() { nb_cart_item_missing_file_formatSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Requests the personal data of the user identified by suid; suid is required and has no
  /// empty-string fallback.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPersonalDataRequest")]
  public class GetPersonalDataRequest : global::ProtoBuf.IExtensible
  {
    private string _suid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"suid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string suid
    {
      get { return _suid; }
      set { _suid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Returns the requested personal data as a nested GPersonalData message, which is required and
  /// null until assigned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPersonalDataResponse")]
  public class GetPersonalDataResponse : global::ProtoBuf.IExtensible
  {
    private com.cyrodor.galaxie.api.proto.GPersonalData _personal_data;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"personal_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public com.cyrodor.galaxie.api.proto.GPersonalData personal_data
    {
      get { return _personal_data; }
      set { _personal_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Sends replacement personal data for the user identified by suid. Both fields are required, and
  /// personal_data is a nested message whose own optional fields decide what it carries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdatePersonalDataRequest")]
  public class UpdatePersonalDataRequest : global::ProtoBuf.IExtensible
  {
    private string _suid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"suid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string suid
    {
      get { return _suid; }
      set { _suid = value; }
    }
    private com.cyrodor.galaxie.api.proto.GPersonalData _personal_data;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"personal_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public com.cyrodor.galaxie.api.proto.GPersonalData personal_data
    {
      get { return _personal_data; }
      set { _personal_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Echoes the personal data after an update, in the same nested shape the request used.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdatePersonalDataResponse")]
  public class UpdatePersonalDataResponse : global::ProtoBuf.IExtensible
  {
    private com.cyrodor.galaxie.api.proto.GPersonalData _personal_data;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"personal_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public com.cyrodor.galaxie.api.proto.GPersonalData personal_data
    {
      get { return _personal_data; }
      set { _personal_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Personal details whose fields are both optional, so a message may carry gender, birthday, both
  /// or neither.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPersonalData")]
  public class GPersonalData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nullable enum backing field; null marks gender as not given.
    /// </summary>
    private com.cyrodor.galaxie.api.proto.GGender.Enum? _gender;
    /// <summary>
    /// The enum travels as its integer value encoded as a varint, so the numbers 0–2 of
    /// GGender.Enum are what the other side sees, not the names.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.cyrodor.galaxie.api.proto.GGender.Enum gender
    {
      // Unset gender reads as MALE because MALE is the enum's zero value. Only genderSpecified
      // distinguishes "MALE was sent" from "nothing was sent".
      get { return _gender ?? default(com.cyrodor.galaxie.api.proto.GGender.Enum); }
      set { _gender = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genderSpecified
    {
      get { return _gender != null; }
      // Turning the flag on for an unset gender stores MALE (the getter's fallback), so MALE is
      // then serialized. Turning it off clears the value.
      set { if (value == (_gender == null)) _gender = value ? this.gender : default(com.cyrodor.galaxie.api.proto.GGender.Enum?); }
    }
    private bool ShouldSerializegender() { return genderSpecified; }
    private void Resetgender() { genderSpecified = false; }

    /// <summary>
    /// Birthday is kept as free text; nothing here parses or checks a date format, and an unset
    /// value reads as "".
    /// </summary>
    private string _birthday;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"birthday", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string birthday
    {
      get { return _birthday ?? ""; }
      set { _birthday = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool birthdaySpecified
    {
      get { return _birthday != null; }
      set { if (value == (_birthday == null)) _birthday = value ? this.birthday : default(string); }
    }
    private bool ShouldSerializebirthday() { return birthdaySpecified; }
    private void Resetbirthday() { birthdaySpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wrapper message that exists to scope the gender enum; it declares no fields of its own apart
  /// from the extension store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GGender")]
  public class GGender : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// Gender values used by GPersonalData.gender. The ProtoEnum values fix the wire numbers, so
    /// renumbering a member would change what existing peers decode.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      /// <summary>
      /// Zero value, and therefore what an unset nullable gender falls back to.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"MALE", Value=0)]
      MALE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FEMALE", Value=1)]
      FEMALE = 1,
            
      /// <summary>
      /// Highest defined value; an incoming number outside 0–2 has no named member here.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"OTHER", Value=2)]
      OTHER = 2
    }
  
  }

  /// <summary>
  /// Asks whether an account exists in the legacy download store for the given email, within the
  /// session named by the token.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArchiveFindAccountInLegacyStoreRequest")]
  public class ArchiveFindAccountInLegacyStoreRequest : global::ProtoBuf.IExtensible
  {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _legacy_download_store_email;
    /// <summary>
    /// Required here, unlike the same field in ArchiveSendMergeAccountEmailRequest, where it is
    /// optional.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"legacy_download_store_email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string legacy_download_store_email
    {
      get { return _legacy_download_store_email; }
      set { _legacy_download_store_email = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply to the legacy-store lookup, reduced to a single success flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArchiveFindAccountInLegacyStoreResponse")]
  public class ArchiveFindAccountInLegacyStoreResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Plain bool marked required, so false is meant to be sent explicitly rather than inferred
    /// from absence.
    /// </summary>
    private bool _success;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Requests a merge-account email for the session; the legacy store email and a dev-access flag
  /// may be added optionally.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArchiveSendMergeAccountEmailRequest")]
  public class ArchiveSendMergeAccountEmailRequest : global::ProtoBuf.IExtensible
  {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _legacy_download_store_email;
    /// <summary>
    /// Optional email with "" fallback. legacy_download_store_emailSpecified tells whether the
    /// sender supplied one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"legacy_download_store_email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string legacy_download_store_email
    {
      get { return _legacy_download_store_email ?? ""; }
      set { _legacy_download_store_email = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool legacy_download_store_emailSpecified
    {
      get { return _legacy_download_store_email != null; }
      set { if (value == (_legacy_download_store_email == null)) _legacy_download_store_email = value ? this.legacy_download_store_email : default(string); }
    }
    private bool ShouldSerializelegacy_download_store_email() { return legacy_download_store_emailSpecified; }
    private void Resetlegacy_download_store_email() { legacy_download_store_emailSpecified = false; }

    private bool? _needs_dev_access;
    /// <summary>
    /// Declared at tag 17. The tag number, not the property name, identifies the field on the wire,
    /// so it must stay 17 to remain readable by peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"needs_dev_access", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool needs_dev_access
    {
      // Unset reads as false, the same as an explicit false. needs_dev_accessSpecified separates
      // the two.
      get { return _needs_dev_access ?? default(bool); }
      set { _needs_dev_access = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool needs_dev_accessSpecified
    {
      get { return _needs_dev_access != null; }
      // Setting the flag true while unset stores false and makes it serializable. Setting it false
      // removes any stored value.
      set { if (value == (_needs_dev_access == null)) _needs_dev_access = value ? this.needs_dev_access : default(bool?); }
    }
    private bool ShouldSerializeneeds_dev_access() { return needs_dev_accessSpecified; }
    private void Resetneeds_dev_access() { needs_dev_accessSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply to the merge-email request, carrying the resulting session.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArchiveSendMergeAccountEmailResponse")]
  public class ArchiveSendMergeAccountEmailResponse : global::ProtoBuf.IExtensible
  {
    private com.cyrodor.galaxie.api.proto.GSession _session;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public com.cyrodor.galaxie.api.proto.GSession session
    {
      get { return _session; }
      set { _session = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One program guide entry. Seven required fields identify and time the entry, and nine optional
  /// text fields describe its content.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GElectronicProgramGuide")]
  public class GElectronicProgramGuide : global::ProtoBuf.IExtensible
  {
    private long _id;
    /// <summary>
    /// TwosComplement varint encoding of a 64-bit id: non-negative ids take one to nine bytes,
    /// negative ones always take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Begin, end and duration are all plain strings; no conversion or consistency check between
    /// them happens in this type.
    /// </summary>
    private string _begin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string begin
    {
      get { return _begin; }
      set { _begin = value; }
    }
    private string _end;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string end
    {
      get { return _end; }
      set { _end = value; }
    }
    private string _duration;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string duration
    {
      get { return _duration; }
      set { _duration = value; }
    }
    private string _language_code;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code; }
      set { _language_code = value; }
    }
    private string _operator_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string operator_id
    {
      get { return _operator_id; }
      set { _operator_id = value; }
    }
    private string _station;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"station", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string station
    {
      get { return _station; }
      set { _station = value; }
    }
    /// <summary>
    /// The first of nine optional text fields (tags 8–16), each using the same pattern: null when
    /// absent, "" on read, and a Specified flag that controls serialization.
    /// </summary>
    private string _artist;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"artist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string artist
    {
      get { return _artist ?? ""; }
      set { _artist = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool artistSpecified
    {
      get { return _artist != null; }
      // As with every optional string here, flipping the flag on for an absent artist stores ""
      // and so sends an empty value.
      set { if (value == (_artist == null)) _artist = value ? this.artist : default(string); }
    }
    private bool ShouldSerializeartist() { return artistSpecified; }
    private void Resetartist() { artistSpecified = false; }

    private string _assetType;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"assetType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string assetType
    {
      get { return _assetType ?? ""; }
      set { _assetType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool assetTypeSpecified
    {
      get { return _assetType != null; }
      set { if (value == (_assetType == null)) _assetType = value ? this.assetType : default(string); }
    }
    private bool ShouldSerializeassetType() { return assetTypeSpecified; }
    private void ResetassetType() { assetTypeSpecified = false; }

    private string _concertYear;
    /// <summary>
    /// Year kept as text like the other descriptive fields, so no numeric range is enforced.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"concertYear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string concertYear
    {
      get { return _concertYear ?? ""; }
      set { _concertYear = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool concertYearSpecified
    {
      get { return _concertYear != null; }
      set { if (value == (_concertYear == null)) _concertYear = value ? this.concertYear : default(string); }
    }
    private bool ShouldSerializeconcertYear() { return concertYearSpecified; }
    private void ResetconcertYear() { concertYearSpecified = false; }

    private string _description_full;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"description_full", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string description_full
    {
      get { return _description_full ?? ""; }
      set { _description_full = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool description_fullSpecified
    {
      get { return _description_full != null; }
      set { if (value == (_description_full == null)) _description_full = value ? this.description_full : default(string); }
    }
    private bool ShouldSerializedescription_full() { return description_fullSpecified; }
    private void Resetdescription_full() { description_fullSpecified = false; }

    private string _description_short;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"description_short", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string description_short
    {
      get { return _description_short ?? ""; }
      set { _description_short = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool description_shortSpecified
    {
      get { return _description_short != null; }
      set { if (value == (_description_short == null)) _description_short = value ? this.description_short : default(string); }
    }
    private bool ShouldSerializedescription_short() { return description_shortSpecified; }
    private void Resetdescription_short() { description_shortSpecified = false; }

    private string _genre;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"genre", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string genre
    {
      get { return _genre ?? ""; }
      set { _genre = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genreSpecified
    {
      get { return _genre != null; }
      set { if (value == (_genre == null)) _genre = value ? this.genre : default(string); }
    }
    private bool ShouldSerializegenre() { return genreSpecified; }
    private void Resetgenre() { genreSpecified = false; }

    private string _location;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string location
    {
      get { return _location ?? ""; }
      set { _location = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool locationSpecified
    {
      get { return _location != null; }
      set { if (value == (_location == null)) _location = value ? this.location : default(string); }
    }
    private bool ShouldSerializelocation() { return locationSpecified; }
    private void Resetlocation() { locationSpecified = false; }

    private string _rating;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"rating", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rating
    {
      get { return _rating ?? ""; }
      set { _rating = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ratingSpecified
    {
      get { return _rating != null; }
      set { if (value == (_rating == null)) _rating = value ? this.rating : default(string); }
    }
    private bool ShouldSerializerating() { return ratingSpecified; }
    private void Resetrating() { ratingSpecified = false; }

    private string _title;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title
    {
      get { return _title ?? ""; }
      set { _title = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool titleSpecified
    {
      get { return _title != null; }
      set { if (value == (_title == null)) _title = value ? this.title : default(string); }
    }
    private bool ShouldSerializetitle() { return titleSpecified; }
    private void Resettitle() { titleSpecified = false; }

    /// <summary>
    /// Extension store that keeps unknown fields of a guide entry.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Requests guide entries for one channel between from_date and to_date, optionally filtered by
  /// genre.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EpgGetEpgRequest")]
  public class EpgGetEpgRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nested request context message, required and null until assigned.
    /// </summary>
    private com.cyrodor.galaxie.api.proto.GRequestContext _request_context;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public com.cyrodor.galaxie.api.proto.GRequestContext request_context
    {
      get { return _request_context; }
      set { _request_context = value; }
    }
    private string _channel_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_id
    {
      get { return _channel_id; }
      set { _channel_id = value; }
    }
    /// <summary>
    /// Both dates are plain strings, and the range is not checked here; their format is up to the
    /// sender and receiver.
    /// </summary>
    private string _from_date;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"from_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string from_date
    {
      get { return _from_date; }
      set { _from_date = value; }
    }
    private string _to_date;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"to_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string to_date
    {
      get { return _to_date; }
      set { _to_date = value; }
    }
    private string _genre;
    /// <summary>
    /// Optional filter. Leaving it unset omits tag 5, while genreSpecified = true with nothing
    /// assigned sends "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"genre", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string genre
    {
      get { return _genre ?? ""; }
      set { _genre = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genreSpecified
    {
      get { return _genre != null; }
      set { if (value == (_genre == null)) _genre = value ? this.genre : default(string); }
    }
    private bool ShouldSerializegenre() { return genreSpecified; }
    private void Resetgenre() { genreSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply holding the guide entries matching an EpgGetEpgRequest.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EpgGetEpgResponse")]
  public class EpgGetEpgResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated entries in a readonly, never-null list. Decoded entries are appended to this
    /// instance, and an empty list means no entries were returned.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GElectronicProgramGuide> _electronic_program_guide = new global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GElectronicProgramGuide>();
    [global::ProtoBuf.ProtoMember(1, Name=@"electronic_program_guide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GElectronicProgramGuide> electronic_program_guide
    {
      get { return _electronic_program_guide; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Requests the next guide entries on a channel starting at from_date, capped by
  /// num_items_to_get.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EpgGetUpNextEpgRequest")]
  public class EpgGetUpNextEpgRequest : global::ProtoBuf.IExtensible
  {
    private com.cyrodor.galaxie.api.proto.GRequestContext _request_context;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public com.cyrodor.galaxie.api.proto.GRequestContext request_context
    {
      get { return _request_context; }
      set { _request_context = value; }
    }
    private string _channel_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_id
    {
      get { return _channel_id; }
      set { _channel_id = value; }
    }
    private string _from_date;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"from_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string from_date
    {
      get { return _from_date; }
      set { _from_date = value; }
    }
    private int _num_items_to_get;
    /// <summary>
    /// Required int, so a value of 0 is still sent. Nothing here rejects zero or negative counts.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"num_items_to_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num_items_to_get
    {
      get { return _num_items_to_get; }
      set { _num_items_to_get = value; }
    }
    /// <summary>
    /// Extension store that keeps unknown fields of the up-next request.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

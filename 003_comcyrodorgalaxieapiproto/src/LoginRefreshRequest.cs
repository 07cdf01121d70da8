/*
 * Defines protobuf-net message contracts for three request/response pairs: a login refresh built
 * on a session token, LoginAsAnyUser built on a session token, and LoginAsAnyUserWithoutSession
 * built from language, platform and device id. It also defines GUniqueIdentityTypeId, an id/type
 * string pair that the last request can carry. Each response carries a single required GSession.
 * Optional scalars keep a nullable backing field so that an unset value and an explicit default
 * stay distinct, and a ...Specified property plus ShouldSerialize/Reset methods expose that
 * presence to the serializer. Repeated fields are get-only lists that callers fill in place.
 */
namespace com.cyrodor.galaxie.api.proto
{
  #region Messages
  /// <summary>
  /// Request for the refresh call. Tags 1, 5 and 6 are required. Tags run from 1 to 17 but are not
  /// declared in numeric order. On the wire, only the tag number in the ProtoMember attribute
  /// identifies a field, so renumbering a member breaks compatibility with peers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginRefreshRequest")]
  public class LoginRefreshRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required field with no nullable tracking; it stays null until a caller assigns it.
    /// </summary>
    private string _session_token;
    /// <summary>
    /// Null means absent. The public getter hides that by returning "", so use
    /// language_codeSpecified to test presence.
    /// </summary>
    private string _language_code;
    private bool? _get_profile_list;
    /// <summary>
    /// Readonly and created at construction, so the data_option getter never returns null. Callers
    /// and the deserializer add items to this same instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    private string _client_time;
    private bool _is_new_user_session;
    private GApplicationStartSource.Enum? _application_start_source;
    private string _client_ip;
    private string _mobile_network_name;
    /// <summary>
    /// Nested message fields: null means the field is left off the wire.
    /// </summary>
    private GAdobeRefreshParameters _adobe_parameters = null;
    private GFacebookRefreshParameters _facebook_parameters = null;
    private GAppleRefreshParameters _apple_parameters = null;
    private readonly global::System.Collections.Generic.List<GFeature.Enum> _supported_features = new global::System.Collections.Generic.List<GFeature.Enum>();
    private readonly global::System.Collections.Generic.List<GFeature> _features = new global::System.Collections.Generic.List<GFeature>();
    private GReferrer.Enum? _referrer;
    private GSessionEndParameters _session_end_parameters = null;
    private readonly global::System.Collections.Generic.List<string> _operating_mode = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Storage for fields the contract does not declare, so they are kept rather than dropped. It
    /// is created only when GetExtensionObject asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// IsRequired makes protobuf-net write this member even when it holds its type's default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      // Returns "" when unset, so reading the property cannot reveal whether a value was ever
      // assigned.
      get { return _language_code ?? ""; }
      set { _language_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool language_codeSpecified
    {
      get { return _language_code != null; }
      // Acts only when the request flips presence. Example: with _language_code null, setting true
      // makes the test (true == true) pass, and it stores this.language_code, which is "". The
      // field is then present and is written as an empty string. Setting true again fails the test
      // and does nothing. Setting false while present passes the test and stores null.
      set { if (value == (_language_code == null)) _language_code = value ? this.language_code : (string)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by its ShouldSerialize&lt;name&gt; pattern and skips the
    /// field when it returns false, so an unset value is not sent as "".
    /// </summary>
    private bool ShouldSerializelanguage_code() => language_codeSpecified;
    /// <summary>
    /// Follows the same naming pattern and clears presence by storing null through the Specified
    /// setter.
    /// </summary>
    private void Resetlanguage_code() => language_codeSpecified = false;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool get_profile_list
    {
      // Unset reads as false, the same as an explicit false. Only get_profile_listSpecified tells
      // the two apart.
      get { return _get_profile_list ?? default(bool); }
      set { _get_profile_list = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool get_profile_listSpecified
    {
      get { return _get_profile_list != null; }
      // Setting true while unset stores an explicit false. The field then counts as present and is
      // written as false.
      set { if (value == (_get_profile_list == null)) _get_profile_list = value ? this.get_profile_list : (bool?)null; }
    }
    private bool ShouldSerializeget_profile_list() => get_profile_listSpecified;
    private void Resetget_profile_list() => get_profile_listSpecified = false;

    /// <summary>
    /// Each enum value is written as a varint. Example: a value of 3 under tag 4 becomes the key
    /// byte 0x20 ((4 &lt;&lt; 3) | 0) followed by 0x03. An empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }

    /// <summary>
    /// Required and non-nullable-tracked in this message, unlike the optional client_time in
    /// LoginAsAnyUserWithoutSessionRequest.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_time
    {
      get { return _client_time; }
      set { _client_time = value; }
    }

    /// <summary>
    /// A plain bool marked required, so it is always written, including as false when never
    /// assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"is_new_user_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_new_user_session
    {
      get { return _is_new_user_session; }
      set { _is_new_user_session = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"application_start_source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GApplicationStartSource.Enum application_start_source
    {
      // Falls back to UNSPECIFIED when unset. An explicit UNSPECIFIED is still reported as present
      // by application_start_sourceSpecified.
      get { return _application_start_source ?? GApplicationStartSource.Enum.UNSPECIFIED; }
      set { _application_start_source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool application_start_sourceSpecified
    {
      get { return _application_start_source != null; }
      // Setting true while unset stores UNSPECIFIED explicitly, so the value goes on the wire
      // instead of being omitted.
      set { if (value == (_application_start_source == null)) _application_start_source = value ? this.application_start_source : (GApplicationStartSource.Enum?)null; }
    }
    private bool ShouldSerializeapplication_start_source() => application_start_sourceSpecified;
    private void Resetapplication_start_source() => application_start_sourceSpecified = false;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_ip
    {
      get { return _client_ip ?? ""; }
      set { _client_ip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_ipSpecified
    {
      get { return _client_ip != null; }
      // Same flip-only rule as language_codeSpecified: turning presence on while unset stores "".
      set { if (value == (_client_ip == null)) _client_ip = value ? this.client_ip : (string)null; }
    }
    private bool ShouldSerializeclient_ip() => client_ipSpecified;
    private void Resetclient_ip() => client_ipSpecified = false;

    /// <summary>
    /// Uses tag 12 although it is declared between tags 8 and 9. The attribute number, not the
    /// declaration position, decides its identity.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"mobile_network_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mobile_network_name
    {
      get { return _mobile_network_name ?? ""; }
      set { _mobile_network_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mobile_network_nameSpecified
    {
      get { return _mobile_network_name != null; }
      set { if (value == (_mobile_network_name == null)) _mobile_network_name = value ? this.mobile_network_name : (string)null; }
    }
    private bool ShouldSerializemobile_network_name() => mobile_network_nameSpecified;
    private void Resetmobile_network_name() => mobile_network_nameSpecified = false;

    /// <summary>
    /// Optional nested message. DefaultValue(null) matches the null that marks it absent, so an
    /// unassigned value is not serialized.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"adobe_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GAdobeRefreshParameters adobe_parameters
    {
      get { return _adobe_parameters; }
      set { _adobe_parameters = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"facebook_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GFacebookRefreshParameters facebook_parameters
    {
      get { return _facebook_parameters; }
      set { _facebook_parameters = value; }
    }

    /// <summary>
    /// Tag 17 is the highest number in this message even though the member sits mid-class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"apple_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GAppleRefreshParameters apple_parameters
    {
      get { return _apple_parameters; }
      set { _apple_parameters = value; }
    }

    /// <summary>
    /// A repeated enum list under tag 11. The related features list under tag 16 holds full
    /// GFeature messages instead of bare enum values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"supported_features", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GFeature.Enum> supported_features
    {
      get { return _supported_features; }
    }

    /// <summary>
    /// Repeated nested messages. Each GFeature is written as its own length-delimited entry under
    /// tag 16.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GFeature> features
    {
      get { return _features; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"referrer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GReferrer.Enum referrer
    {
      // Unset reads as the enum's zero value. Presence is tracked separately through
      // referrerSpecified.
      get { return _referrer ?? default(GReferrer.Enum); }
      set { _referrer = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool referrerSpecified
    {
      get { return _referrer != null; }
      // Setting true while unset stores the enum's zero value, so it is then written explicitly.
      set { if (value == (_referrer == null)) _referrer = value ? this.referrer : (GReferrer.Enum?)null; }
    }
    private bool ShouldSerializereferrer() => referrerSpecified;
    private void Resetreferrer() => referrerSpecified = false;

    /// <summary>
    /// Optional nested message. Null leaves it off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"session_end_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GSessionEndParameters session_end_parameters
    {
      get { return _session_end_parameters; }
      set { _session_end_parameters = value; }
    }

    /// <summary>
    /// Repeated strings: each element is written as a separate tag-15 entry, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, Name=@"operating_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> operating_mode
    {
      get { return _operating_mode; }
    }

    /// <summary>
    /// Delegates to protobuf-net's Extensible helper, which fills extensionObject on first use when
    /// createIfMissing is true. When it is false and nothing has been stored, the helper returns
    /// null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply to the refresh request. It holds only the session.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginRefreshResponse")]
  public class LoginRefreshResponse : global::ProtoBuf.IExtensible
  {
    private GSession _session;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required, so a non-null session is always written under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GSession session
    {
      get { return _session; }
      set { _session = value; }
    }

    /// <summary>
    /// Same unknown-field storage pattern as the request classes.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries a subset of the refresh request's fields under different tag numbers: data_option is 3
  /// here but 4 there, and features is 8 here but 16 there. The two messages are therefore not
  /// wire-compatible with each other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginAsAnyUserRequest")]
  public class LoginAsAnyUserRequest : global::ProtoBuf.IExtensible
  {
    private string _session_token;
    private bool? _get_profile_list;
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    private GApplicationStartSource.Enum? _application_start_source;
    private readonly global::System.Collections.Generic.List<GFeature.Enum> _supported_features = new global::System.Collections.Generic.List<GFeature.Enum>();
    private readonly global::System.Collections.Generic.List<GFeature> _features = new global::System.Collections.Generic.List<GFeature>();
    private GReferrer.Enum? _referrer;
    private readonly global::System.Collections.Generic.List<string> _operating_mode = new global::System.Collections.Generic.List<string>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required, so a caller must assign it before sending. It has no Specified partner.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool get_profile_list
    {
      get { return _get_profile_list ?? default(bool); }
      // Unset reads as false. Use get_profile_listSpecified to detect absence.
      set { _get_profile_list = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool get_profile_listSpecified
    {
      get { return _get_profile_list != null; }
      // Only a change of presence has effect. Turning it on while unset stores false explicitly.
      set { if (value == (_get_profile_list == null)) _get_profile_list = value ? this.get_profile_list : (bool?)null; }
    }
    private bool ShouldSerializeget_profile_list() => get_profile_listSpecified;
    private void Resetget_profile_list() => get_profile_listSpecified = false;

    /// <summary>
    /// Readonly list that the getter exposes directly. Add items to it rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"application_start_source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GApplicationStartSource.Enum application_start_source
    {
      // UNSPECIFIED is the fallback when no value has been stored.
      get { return _application_start_source ?? GApplicationStartSource.Enum.UNSPECIFIED; }
      set { _application_start_source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool application_start_sourceSpecified
    {
      get { return _application_start_source != null; }
      // Enabling presence while unset stores UNSPECIFIED, so the value is then serialized.
      set { if (value == (_application_start_source == null)) _application_start_source = value ? this.application_start_source : (GApplicationStartSource.Enum?)null; }
    }
    /// <summary>
    /// Gates serialization on presence, so an unset start source is not written as UNSPECIFIED.
    /// </summary>
    private bool ShouldSerializeapplication_start_source() => application_start_sourceSpecified;
    private void Resetapplication_start_source() => application_start_sourceSpecified = false;

    /// <summary>
    /// Enum values are written as two's-complement varints: a small non-negative value such as 2
    /// fits in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"supported_features", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GFeature.Enum> supported_features
    {
      get { return _supported_features; }
    }

    /// <summary>
    /// Tag 8 is the highest in this message, after referrer (6) and operating_mode (7).
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GFeature> features
    {
      get { return _features; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"referrer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GReferrer.Enum referrer
    {
      // Unset reads as the enum's zero value.
      get { return _referrer ?? default(GReferrer.Enum); }
      set { _referrer = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool referrerSpecified
    {
      get { return _referrer != null; }
      // Enabling presence while unset stores the zero value explicitly. Disabling it while present
      // stores null.
      set { if (value == (_referrer == null)) _referrer = value ? this.referrer : (GReferrer.Enum?)null; }
    }
    private bool ShouldSerializereferrer() => referrerSpecified;
    private void Resetreferrer() => referrerSpecified = false;

    /// <summary>
    /// Repeated strings, appended in place by the deserializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"operating_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> operating_mode
    {
      get { return _operating_mode; }
    }

    /// <summary>
    /// Lazily creates extension storage through protobuf-net's helper when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply to LoginAsAnyUserRequest, with the same single-session shape as LoginRefreshResponse.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginAsAnyUserResponse")]
  public class LoginAsAnyUserResponse : global::ProtoBuf.IExtensible
  {
    private GSession _session;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required, so a non-null session is written under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GSession session
    {
      get { return _session; }
      set { _session = value; }
    }

    /// <summary>
    /// Keeps fields this contract does not declare through protobuf-net's extension storage.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A pair of required strings used as the nested unique_identity_type_id in
  /// LoginAsAnyUserWithoutSessionRequest.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GUniqueIdentityTypeId")]
  public class GUniqueIdentityTypeId : global::ProtoBuf.IExtensible
  {
    private string _id;
    private string _type;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required and with no presence tracking. Both id and type stay null until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Required string under tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Extension storage for fields this contract does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request that carries no session token. Tags 1 to 3 (language_code, platform, device_id) are
  /// required. Tag 9 is not used by any member, so an incoming field 9 is not bound to a property
  /// and goes to the extension storage.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginAsAnyUserWithoutSessionRequest")]
  public class LoginAsAnyUserWithoutSessionRequest : global::ProtoBuf.IExtensible
  {
    private string _language_code;
    private GPlatform.Enum _platform;
    private string _device_id;
    private bool? _get_profile_list;
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    private GApplicationStartSource.Enum? _application_start_source;
    private string _client_ip;
    private string _client_time;
    private GUniqueIdentityTypeId _unique_identity_type_id = null;
    private string _identity_id;
    private readonly global::System.Collections.Generic.List<GFeature.Enum> _supported_features = new global::System.Collections.Generic.List<GFeature.Enum>();
    private readonly global::System.Collections.Generic.List<GFeature> _features = new global::System.Collections.Generic.List<GFeature>();
    private string _product_name;
    private GProduct _product = null;
    private GClientApp _client_app = null;
    private GReferrer.Enum? _referrer;
    private readonly global::System.Collections.Generic.List<string> _operating_mode = new global::System.Collections.Generic.List<string>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required here, whereas the refresh request treats language_code as optional with a ""
    /// fallback.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code; }
      set { _language_code = value; }
    }

    /// <summary>
    /// Non-nullable and required: if never assigned it holds the enum's zero value and is still
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPlatform.Enum platform
    {
      get { return _platform; }
      set { _platform = value; }
    }

    /// <summary>
    /// Required string with no fallback; it stays null until set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id; }
      set { _device_id = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool get_profile_list
    {
      // Unset reads as false.
      get { return _get_profile_list ?? default(bool); }
      set { _get_profile_list = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool get_profile_listSpecified
    {
      get { return _get_profile_list != null; }
      // Turning presence on while unset stores false explicitly, so false is then written.
      set { if (value == (_get_profile_list == null)) _get_profile_list = value ? this.get_profile_list : (bool?)null; }
    }
    private bool ShouldSerializeget_profile_list() => get_profile_listSpecified;
    private void Resetget_profile_list() => get_profile_listSpecified = false;

    /// <summary>
    /// Tag 5 here. Each of the three requests numbers data_option differently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"application_start_source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GApplicationStartSource.Enum application_start_source
    {
      // UNSPECIFIED fallback when unset.
      get { return _application_start_source ?? GApplicationStartSource.Enum.UNSPECIFIED; }
      set { _application_start_source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool application_start_sourceSpecified
    {
      get { return _application_start_source != null; }
      // Enabling presence while unset stores UNSPECIFIED.
      set { if (value == (_application_start_source == null)) _application_start_source = value ? this.application_start_source : (GApplicationStartSource.Enum?)null; }
    }
    private bool ShouldSerializeapplication_start_source() => application_start_sourceSpecified;
    private void Resetapplication_start_source() => application_start_sourceSpecified = false;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_ip
    {
      // Unset reads as "".
      get { return _client_ip ?? ""; }
      set { _client_ip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_ipSpecified
    {
      get { return _client_ip != null; }
      // Enabling presence while unset stores "", which is then written as an empty string.
      set { if (value == (_client_ip == null)) _client_ip = value ? this.client_ip : (string)null; }
    }
    private bool ShouldSerializeclient_ip() => client_ipSpecified;
    private void Resetclient_ip() => client_ipSpecified = false;

    /// <summary>
    /// Optional here with a "" fallback, unlike the required client_time in LoginRefreshRequest.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_time
    {
      get { return _client_time ?? ""; }
      set { _client_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_timeSpecified
    {
      get { return _client_time != null; }
      // Example: with _client_time null, setting true stores "". Setting false afterwards stores
      // null again, and the field is skipped.
      set { if (value == (_client_time == null)) _client_time = value ? this.client_time : (string)null; }
    }
    private bool ShouldSerializeclient_time() => client_timeSpecified;
    private void Resetclient_time() => client_timeSpecified = false;

    /// <summary>
    /// Optional string under tag 10 that reads as "" when unset. It sits next to the nested
    /// unique_identity_type_id at tag 11.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"identity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string identity_id
    {
      get { return _identity_id ?? ""; }
      set { _identity_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool identity_idSpecified
    {
      get { return _identity_id != null; }
      // Same flip-only presence rule: enabling it while unset stores "".
      set { if (value == (_identity_id == null)) _identity_id = value ? this.identity_id : (string)null; }
    }
    private bool ShouldSerializeidentity_id() => identity_idSpecified;
    private void Resetidentity_id() => identity_idSpecified = false;

    /// <summary>
    /// Optional nested message. Null leaves it off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"unique_identity_type_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GUniqueIdentityTypeId unique_identity_type_id
    {
      get { return _unique_identity_type_id; }
      set { _unique_identity_type_id = value; }
    }

    /// <summary>
    /// Repeated enum values under tag 12.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, Name=@"supported_features", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GFeature.Enum> supported_features
    {
      get { return _supported_features; }
    }

    /// <summary>
    /// Repeated GFeature messages, each written as its own tag-16 entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GFeature> features
    {
      get { return _features; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"product_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string product_name
    {
      // Unlike the other string fields, unset falls back to "MUSIC" rather than "". Reading
      // product_name therefore returns "MUSIC" even when nothing is stored and nothing will be
      // sent.
      get { return _product_name ?? "MUSIC"; }
      set { _product_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool product_nameSpecified
    {
      get { return _product_name != null; }
      // Example: with _product_name null, setting true stores "MUSIC", so "MUSIC" is then written
      // under tag 13. Setting false returns the field to null and it is skipped.
      set { if (value == (_product_name == null)) _product_name = value ? this.product_name : (string)null; }
    }
    /// <summary>
    /// Without this check, the "MUSIC" fallback would be written even when product_name was never
    /// set.
    /// </summary>
    private bool ShouldSerializeproduct_name() => product_nameSpecified;
    private void Resetproduct_name() => product_nameSpecified = false;

    /// <summary>
    /// Tag 18, declared before client_app at tag 17. Null means absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"product", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProduct product
    {
      get { return _product; }
      set { _product = value; }
    }

    /// <summary>
    /// Optional nested message. Null is its default and is not serialized.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"client_app", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GClientApp client_app
    {
      get { return _client_app; }
      set { _client_app = value; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"referrer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GReferrer.Enum referrer
    {
      // Unset reads as the enum's zero value. Check referrerSpecified for presence.
      get { return _referrer ?? default(GReferrer.Enum); }
      set { _referrer = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool referrerSpecified
    {
      get { return _referrer != null; }
      // Enabling presence while unset stores the zero value explicitly.
      set { if (value == (_referrer == null)) _referrer = value ? this.referrer : (GReferrer.Enum?)null; }
    }
    private bool ShouldSerializereferrer() => referrerSpecified;
    private void Resetreferrer() => referrerSpecified = false;

    /// <summary>
    /// Get-only list of strings under tag 15, filled in place.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, Name=@"operating_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> operating_mode
    {
      get { return _operating_mode; }
    }

    /// <summary>
    /// Extension storage, created by protobuf-net's helper on demand.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply to LoginAsAnyUserWithoutSessionRequest, holding only the session.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginAsAnyUserWithoutSessionResponse")]
  public class LoginAsAnyUserWithoutSessionResponse : global::ProtoBuf.IExtensible
  {
    private GSession _session;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required, so a non-null session is always written under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GSession session
    {
      get { return _session; }
      set { _session = value; }
    }

    /// <summary>
    /// Keeps fields this contract does not declare, created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  #endregion
}

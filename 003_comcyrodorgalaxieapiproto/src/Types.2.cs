/*
 * Defines protobuf-net message contracts for three request and response exchanges: fetching recent
 * hours without a session, validating an operator token, and creating a guest session token. Each
 * class only holds data. The serializer fills and reads it through ProtoMember-tagged properties,
 * and the tag number, not the order of declaration, fixes each field's wire identity. An optional
 * scalar sits in a nullable backing field whose getter returns a fallback, while the matching
 * Specified property and ShouldSerialize method report whether a value was really set, so the
 * serializer writes only set fields. Repeated fields are get-only lists made once per instance,
 * and each class keeps an extension object so unknown fields survive a read and write cycle.
 */
namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Request message whose members are all optional or repeated, so an instance built with the
  /// constructor and left untouched has nothing set apart from empty lists.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetLastHoursWithoutSessionRequest")]
  public class GetLastHoursWithoutSessionRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A null backing field is the only sign that operator_id was never set, because the public
    /// getter hides null behind an empty string.
    /// </summary>
    private string _operator_id = null;
    /// <summary>
    /// The enum is nullable here so that "not sent" can be told apart from the enum's zero member,
    /// which the getter returns when the field is null.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GPlatform.Enum? _platform = null;
    private string _language_code = null;
    /// <summary>
    /// Readonly and created at construction, so channel_id is never null. Deserialization and
    /// callers add items to this same list; nothing can replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _channel_id = new global::System.Collections.Generic.List<string>();

    /// <summary>
    /// Message-typed field with no Specified companion: a null reference means absent, and
    /// DefaultValue(null) declares null as the value not worth writing.
    /// </summary>
    private GGeoLocation _geo_location = null;
    /// <summary>
    /// Tag 5 is declared between other fields, but only the number 5 matters on the wire; moving
    /// this property elsewhere in the class leaves the encoding unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"geo_location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GGeoLocation geo_location
    {
      get { return _geo_location; }
      set { _geo_location = value; }
    }
    /// <summary>
    /// Null until a value is assigned. The getter turns null into 0, so an explicit 0 and "unset"
    /// read alike through num_items_to_get.
    /// </summary>
    private int? _num_items_to_get = null;

    /// <summary>
    /// Same nullable scheme as _num_items_to_get: the getter reads null as 0, and only the
    /// Specified property tells the two apart.
    /// </summary>
    private int? _num_previous_hours_to_get = null;

    private string _client_time = null;
    private readonly global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum>();
    private readonly global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GFeature> _features = new global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GFeature>();
    /// <summary>
    /// Starts null. GetExtensionObject fills it on demand so that fields with tags this class does
    /// not declare can be held and written back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public GetLastHoursWithoutSessionRequest() {
    }
    
    /// <summary>
    /// Reading returns "" when the field is unset, so callers never see null here; check
    /// operator_idSpecified to tell a sent empty string from absence.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string operator_id {
      get { return _operator_id ?? ""; }
      set { _operator_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool operator_idSpecified {
      get { return _operator_id != null; }
      // Acts only when the requested state differs from the current one. Setting true on an unset
      // field stores the getter's fallback, so _operator_id becomes "" and is then written as an
      // empty string. Setting false on a set field clears it to null, and setting true on a set
      // field keeps its value.
      set { if (value == (_operator_id == null)) _operator_id = value ? operator_id : (string)null; }
    }
    /// <summary>
    /// protobuf-net and other .NET serializers find ShouldSerialize and Reset methods by name, so
    /// these private methods must keep this exact spelling. Renaming the property without renaming
    /// them would make unset fields get written.
    /// </summary>
    private bool ShouldSerializeoperator_id() { return operator_idSpecified; }
    private void Resetoperator_id() { operator_idSpecified = false; }

    /// <summary>
    /// TwosComplement encodes the enum's integer value as a plain varint. When unset, the getter
    /// returns default(GPlatform.Enum), which is the member whose value is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::com.cyrodor.galaxie.api.proto.GPlatform.Enum platform {
      get { return _platform ?? default(global::com.cyrodor.galaxie.api.proto.GPlatform.Enum); }
      set { _platform = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool platformSpecified {
      get { return _platform != null; }
      // Turning the flag on while the field is null stores the zero enum value, which makes that
      // value count as explicitly sent.
      set { if (value == (_platform == null)) _platform = value ? platform : (global::com.cyrodor.galaxie.api.proto.GPlatform.Enum?)null; }
    }
    private bool ShouldSerializeplatform() { return platformSpecified; }
    private void Resetplatform() { platformSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code {
      get { return _language_code ?? ""; }
      set { _language_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool language_codeSpecified {
      get { return _language_code != null; }
      set { if (value == (_language_code == null)) _language_code = value ? language_code : (string)null; }
    }
    private bool ShouldSerializelanguage_code() { return language_codeSpecified; }
    private void Resetlanguage_code() { language_codeSpecified = false; }

    /// <summary>
    /// Repeated field with no IsRequired setting; an empty list writes nothing, and each string
    /// read from the wire is added to _channel_id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> channel_id {
      get { return _channel_id; }
    }

    /// <summary>
    /// Unset reads as 0. Assigning 0 still marks the field as set, so it gets written: after
    /// num_items_to_get = 0, num_items_to_getSpecified is true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"num_items_to_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num_items_to_get {
      get { return _num_items_to_get ?? default(int); }
      set { _num_items_to_get = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool num_items_to_getSpecified {
      get { return _num_items_to_get != null; }
      // Example: on a fresh instance, num_items_to_getSpecified = true stores 0; a later
      // num_items_to_getSpecified = false returns the field to null.
      set { if (value == (_num_items_to_get == null)) _num_items_to_get = value ? num_items_to_get : (int?)null; }
    }
    private bool ShouldSerializenum_items_to_get() { return num_items_to_getSpecified; }
    private void Resetnum_items_to_get() { num_items_to_getSpecified = false; }

    /// <summary>
    /// Negative values are allowed by the int type. With TwosComplement a negative int is
    /// sign-extended to a 64-bit varint, so it takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"num_previous_hours_to_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num_previous_hours_to_get {
      get { return _num_previous_hours_to_get ?? default(int); }
      set { _num_previous_hours_to_get = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool num_previous_hours_to_getSpecified {
      get { return _num_previous_hours_to_get != null; }
      set { if (value == (_num_previous_hours_to_get == null)) _num_previous_hours_to_get = value ? num_previous_hours_to_get : (int?)null; }
    }
    private bool ShouldSerializenum_previous_hours_to_get() { return num_previous_hours_to_getSpecified; }
    private void Resetnum_previous_hours_to_get() { num_previous_hours_to_getSpecified = false; }

    /// <summary>
    /// Carried as an opaque string; nothing in this class parses or checks a time format.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_time {
      get { return _client_time ?? ""; }
      set { _client_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_timeSpecified {
      get { return _client_time != null; }
      set { if (value == (_client_time == null)) _client_time = value ? client_time : (string)null; }
    }
    private bool ShouldSerializeclient_time() { return client_timeSpecified; }
    private void Resetclient_time() { client_timeSpecified = false; }

    /// <summary>
    /// Each element is written as its enum's integer value. Duplicates are kept in the order they
    /// were added, because a List does no de-duplication.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    /// <summary>
    /// Nested messages, each serialized with its own contract, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GFeature> features {
      get { return _features; }
    }

    /// <summary>
    /// Explicit IExtensible member that passes the shared field by ref to the library helper. With
    /// createIfMissing true the helper creates storage when none exists; with false it does not
    /// create any.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response holding only a repeated list of playing details; an empty list means no entries were
  /// returned or read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetLastHoursWithoutSessionResponse")]
  public class GetLastHoursWithoutSessionResponse : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GPlayingDetails> _playing_detail = new global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GPlayingDetails>();
    private global::ProtoBuf.IExtension extensionObject;
    public GetLastHoursWithoutSessionResponse() {
    }

    /// <summary>
    /// Get-only and created once, so deserialization appends GPlayingDetails items into
    /// _playing_detail.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"playing_detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GPlayingDetails> playing_detail {
      get { return _playing_detail; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mixes required members, which have plain getters that can return null, with optional ones that
  /// use the nullable and Specified pattern, so reading a required string without assigning it
  /// first can yield null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ValidateOperatorTokenRequest")]
  public class ValidateOperatorTokenRequest : global::ProtoBuf.IExtensible {
    private string _token_value = null;
    private string _operator_id = null;

    private string _language_code = null;

    /// <summary>
    /// Not nullable, because platform is required. If never assigned it holds the enum's zero
    /// value, and no Specified flag exists to show that.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GPlatform.Enum _platform;
    private GProduct _product = null;
    /// <summary>
    /// Tag 11 is declared near the top of the class but is numbered last; only the tag fixes its
    /// wire identity.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"product", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProduct product
    {
      get { return _product; }
      set { _product = value; }
    }

    /// <summary>
    /// Nullable so that absence differs from UNSPECIFIED in storage, even though the getter reports
    /// both as UNSPECIFIED.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GApplicationStartSource.Enum? _application_start_source = null;
    private string _device_id = null;
    private bool? _get_profile_list = null;

    private readonly global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum>();
    private string _client_ip = null;
    private string _client_time = null;
    private string _account_id = null;
    private global::ProtoBuf.IExtension extensionObject;
    public ValidateOperatorTokenRequest() {
    }
    
    /// <summary>
    /// Required and returned without a fallback, so this can be null until a caller assigns a
    /// token.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"token_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string token_value {
      get { return _token_value; }
      set { _token_value = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string operator_id {
      get { return _operator_id; }
      set { _operator_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code {
      get { return _language_code; }
      set { _language_code = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::com.cyrodor.galaxie.api.proto.GPlatform.Enum platform {
      get { return _platform; }
      set { _platform = value; }
    }

    /// <summary>
    /// The fallback here is the named UNSPECIFIED member instead of default(...), so an unset field
    /// reads as UNSPECIFIED whatever numeric value that member has.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"application_start_source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::com.cyrodor.galaxie.api.proto.GApplicationStartSource.Enum application_start_source {
      get { return _application_start_source ?? GApplicationStartSource.Enum.UNSPECIFIED; }
      set { _application_start_source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool application_start_sourceSpecified {
      get { return _application_start_source != null; }
      // Switching the flag on while the field is null copies the getter's fallback, so UNSPECIFIED
      // is stored and becomes an explicitly sent value.
      set { if (value == (_application_start_source == null)) _application_start_source = value ? application_start_source : (global::com.cyrodor.galaxie.api.proto.GApplicationStartSource.Enum?)null; }
    }
    private bool ShouldSerializeapplication_start_source() { return application_start_sourceSpecified; }
    private void Resetapplication_start_source() { application_start_sourceSpecified = false; }

    /// <summary>
    /// Required tag 5, declared after the optional tag 8 member; declaration order has no effect on
    /// the encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id {
      get { return _device_id; }
      set { _device_id = value; }
    }

    /// <summary>
    /// An unset flag reads as false, the same as an explicit false, so only
    /// get_profile_listSpecified shows whether the caller sent it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool get_profile_list {
      get { return _get_profile_list ?? default(bool); }
      set { _get_profile_list = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool get_profile_listSpecified {
      get { return _get_profile_list != null; }
      // Turning the flag on while unset stores false, which makes an explicit false go on the
      // wire.
      set { if (value == (_get_profile_list == null)) _get_profile_list = value ? get_profile_list : (bool?)null; }
    }
    private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
    private void Resetget_profile_list() { get_profile_listSpecified = false; }

    /// <summary>
    /// Tag 7 here, unlike tag 9 for the list of the same name in GetLastHoursWithoutSessionRequest;
    /// tags are chosen per message, so the two must not be swapped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    /// <summary>
    /// Optional string whose unset value reads as ""; whether an address is present is shown only
    /// by client_ipSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_ip {
      get { return _client_ip ?? ""; }
      set { _client_ip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_ipSpecified {
      get { return _client_ip != null; }
      set { if (value == (_client_ip == null)) _client_ip = value ? client_ip : (string)null; }
    }
    private bool ShouldSerializeclient_ip() { return client_ipSpecified; }
    private void Resetclient_ip() { client_ipSpecified = false; }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_time {
      get { return _client_time ?? ""; }
      set { _client_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_timeSpecified {
      get { return _client_time != null; }
      set { if (value == (_client_time == null)) _client_time = value ? client_time : (string)null; }
    }
    private bool ShouldSerializeclient_time() { return client_timeSpecified; }
    private void Resetclient_time() { client_timeSpecified = false; }

    /// <summary>
    /// Highest tag in this message and optional; an unset account_id reads as "" and is not
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account_id {
      get { return _account_id ?? ""; }
      set { _account_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool account_idSpecified {
      get { return _account_id != null; }
      set { if (value == (_account_id == null)) _account_id = value ? account_id : (string)null; }
    }
    private bool ShouldSerializeaccount_id() { return account_idSpecified; }
    private void Resetaccount_id() { account_idSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response carrying the required session and, optionally, a subscription plan value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ValidateOperatorTokenResponse")]
  public class ValidateOperatorTokenResponse : global::ProtoBuf.IExtensible {
    private GSession _session;
    private global::com.cyrodor.galaxie.api.proto.GSubscriptionPlan.Enum? _old_subscription_plan = null;
    private global::ProtoBuf.IExtension extensionObject;
    public ValidateOperatorTokenResponse() {
    }
    
    /// <summary>
    /// Required but with a plain backing field; a response built with the constructor has a null
    /// session until one is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GSession session {
      get { return _session; }
      set { _session = value; }
    }

    /// <summary>
    /// When unset, the getter returns default(GSubscriptionPlan.Enum), the zero-valued member, so
    /// test old_subscription_planSpecified before relying on the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"old_subscription_plan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::com.cyrodor.galaxie.api.proto.GSubscriptionPlan.Enum old_subscription_plan {
      get { return _old_subscription_plan ?? default(global::com.cyrodor.galaxie.api.proto.GSubscriptionPlan.Enum); }
      set { _old_subscription_plan = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool old_subscription_planSpecified {
      get { return _old_subscription_plan != null; }
      // Setting the flag to true while unset stores that zero-valued member explicitly, and it
      // will then be serialized.
      set { if (value == (_old_subscription_plan == null)) _old_subscription_plan = value ? old_subscription_plan : (global::com.cyrodor.galaxie.api.proto.GSubscriptionPlan.Enum?)null; }
    }
    private bool ShouldSerializeold_subscription_plan() { return old_subscription_planSpecified; }
    private void Resetold_subscription_plan() { old_subscription_planSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Guest session request: operator_id, language_code, platform and device_id are required, and
  /// every other member follows the optional pattern with a fallback getter.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateGuestSessionTokenRequest")]
  public class CreateGuestSessionTokenRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No initializer, but as a reference field it still starts null; the required getters below
    /// return that null unchanged.
    /// </summary>
    private string _operator_id;
    private string _user_id = null;

    private string _language_code;

    /// <summary>
    /// Value-type required field that starts at the enum's zero member and has no way to record
    /// that it was never assigned.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GPlatform.Enum _platform;
    private string _device_id;
    private global::com.cyrodor.galaxie.api.proto.GApplicationStartSource.Enum? _application_start_source = null;

    private string _client_ip = null;

    private string _client_time = null;

    private global::com.cyrodor.galaxie.api.proto.GReferrer.Enum? _referrer = null;
    private global::ProtoBuf.IExtension extensionObject;
    public CreateGuestSessionTokenRequest() {
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string operator_id {
      get { return _operator_id; }
      set { _operator_id = value; }
    }

    /// <summary>
    /// Optional, unlike the required operator_id; an absent user_id reads as "" and is left off the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_id {
      get { return _user_id ?? ""; }
      set { _user_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified {
      get { return _user_id != null; }
      // Example: on a new instance, user_idSpecified = true stores "" so an empty user_id is sent;
      // setting it to false afterwards drops it again.
      set { if (value == (_user_id == null)) _user_id = value ? user_id : (string)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code {
      get { return _language_code; }
      set { _language_code = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::com.cyrodor.galaxie.api.proto.GPlatform.Enum platform {
      get { return _platform; }
      set { _platform = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id {
      get { return _device_id; }
      set { _device_id = value; }
    }

    /// <summary>
    /// Same tag role as in ValidateOperatorTokenRequest but numbered 6 here; the getter again
    /// returns UNSPECIFIED when nothing was set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"application_start_source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::com.cyrodor.galaxie.api.proto.GApplicationStartSource.Enum application_start_source {
      get { return _application_start_source ?? GApplicationStartSource.Enum.UNSPECIFIED; }
      set { _application_start_source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool application_start_sourceSpecified {
      get { return _application_start_source != null; }
      set { if (value == (_application_start_source == null)) _application_start_source = value ? application_start_source : (global::com.cyrodor.galaxie.api.proto.GApplicationStartSource.Enum?)null; }
    }
    private bool ShouldSerializeapplication_start_source() { return application_start_sourceSpecified; }
    private void Resetapplication_start_source() { application_start_sourceSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_ip {
      get { return _client_ip ?? ""; }
      set { _client_ip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_ipSpecified {
      get { return _client_ip != null; }
      set { if (value == (_client_ip == null)) _client_ip = value ? client_ip : (string)null; }
    }
    private bool ShouldSerializeclient_ip() { return client_ipSpecified; }
    private void Resetclient_ip() { client_ipSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_time {
      get { return _client_time ?? ""; }
      set { _client_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_timeSpecified {
      get { return _client_time != null; }
      set { if (value == (_client_time == null)) _client_time = value ? client_time : (string)null; }
    }
    private bool ShouldSerializeclient_time() { return client_timeSpecified; }
    private void Resetclient_time() { client_timeSpecified = false; }

    /// <summary>
    /// Uses default(GReferrer.Enum) as its fallback rather than a named member, so an unset
    /// referrer reads as whichever member has value zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"referrer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::com.cyrodor.galaxie.api.proto.GReferrer.Enum referrer {
      get { return _referrer ?? default(global::com.cyrodor.galaxie.api.proto.GReferrer.Enum); }
      set { _referrer = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool referrerSpecified {
      get { return _referrer != null; }
      // Enabling the flag while unset stores the zero-valued referrer, which is then serialized as
      // an explicit value.
      set { if (value == (_referrer == null)) _referrer = value ? referrer : (global::com.cyrodor.galaxie.api.proto.GReferrer.Enum?)null; }
    }
    private bool ShouldSerializereferrer() { return referrerSpecified; }
    private void Resetreferrer() { referrerSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Response with a single required session and no optional members.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateGuestSessionTokenResponse")]
  public class CreateGuestSessionTokenResponse : global::ProtoBuf.IExtensible {
    private GSession _session;
    private global::ProtoBuf.IExtension extensionObject;
    public CreateGuestSessionTokenResponse() {
    }
    
    /// <summary>
    /// Stored and returned as given; this class holds no null check or copy of the session object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GSession session {
      get { return _session; }
      set { _session = value; }
    }

    /// <summary>
    /// Delegates to the same library helper as the other messages, giving this response its own
    /// lazily created storage for unrecognized fields.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

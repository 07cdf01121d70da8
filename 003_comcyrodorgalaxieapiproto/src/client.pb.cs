#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace com.cyrodor.galaxie.api.proto {

  #region Messages
  /// <summary>
  /// Request to perform a username/password and guest upgrade
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuestUpgradeToUserPassRequest")]
  public class GuestUpgradeToUserPassRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Optional fields here keep null in their backing field to mean absent. The getters turn that
    /// into "" or false, so only the Specified flag tells an unset value from an empty one.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token ?? ""; }
      set { _session_token = value; }
    }
    /// <summary>
    /// Browsable(false) hides the flag from property grids. XmlIgnore keeps XmlSerializer from
    /// writing it as an element, while that serializer can still use the name pattern to decide
    /// whether session_token is emitted.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_tokenSpecified {
      get { return _session_token != null; }
      // The assignment runs only when the flag really changes. With the token unset, setting true
      // stores "" (the getter's fallback), so an empty string is then sent. With "abc" stored,
      // setting false sets it back to null. Setting true on "abc" changes nothing.
      set { if (value == (_session_token == null)) _session_token = value ? session_token : null; }
    }
    /// <summary>
    /// protobuf-net and XmlSerializer find this method by its name pattern and skip field 1
    /// whenever it returns false. It can stay private because they look it up by reflection.
    /// </summary>
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    /// <summary>
    /// Follows the component-model Reset pattern: it returns the property to "unset" rather than to
    /// an empty string.
    /// </summary>
    private void Resetsession_token() { session_tokenSpecified = false; }

    private string _user_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name {
      get { return _user_name ?? ""; }
      set { _user_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified {
      get { return _user_name != null; }
      set { if (value == (_user_name == null)) _user_name = value ? user_name : null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    private string _password;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password {
      get { return _password ?? ""; }
      set { _password = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool passwordSpecified {
      get { return _password != null; }
      set { if (value == (_password == null)) _password = value ? password : null; }
    }
    private bool ShouldSerializepassword() { return passwordSpecified; }
    private void Resetpassword() { passwordSpecified = false; }

    /// <summary>
    /// A nullable bool lets an explicit false be sent on the wire, while an untouched value is left
    /// out entirely. Either way the getter reads false.
    /// </summary>
    private bool? _accept_terms;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"accept_terms", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool accept_terms {
      get { return _accept_terms ?? default(bool); }
      set { _accept_terms = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool accept_termsSpecified {
      get { return _accept_terms != null; }
      // Example: with accept_terms unset, setting this flag to true stores false, so field 4 is
      // then written as false. Setting the flag to false clears it back to null.
      set { if (value == (_accept_terms == null)) _accept_terms = value ? this.accept_terms : (bool?)null; }
    }
    private bool ShouldSerializeaccept_terms() { return accept_termsSpecified; }
    private void Resetaccept_terms() { accept_termsSpecified = false; }

    private bool? _get_profile_list;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool get_profile_list {
      get { return _get_profile_list ?? default(bool); }
      set { _get_profile_list = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool get_profile_listSpecified {
      get { return _get_profile_list != null; }
      set { if (value == (_get_profile_list == null)) _get_profile_list = value ? this.get_profile_list : (bool?)null; }
    }
    private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
    private void Resetget_profile_list() { get_profile_listSpecified = false; }

    /// <summary>
    /// A read-only list with no setter, so callers add to it in place. Without IsPacked,
    /// protobuf-net writes each enum value as its own field-6 varint, and an empty list writes
    /// nothing. Merging more data into an existing instance appends to this list rather than
    /// replacing it.
    /// </summary>
    private readonly scg::List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> _data_option = new scg::List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(6, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> data_option {
      get { return _data_option; }
    }
  
    /// <summary>
    /// Each GFeature is written as a nested message under tag 7. An empty list adds nothing to the
    /// payload.
    /// </summary>
    private readonly scg::List<global::com.cyrodor.galaxie.api.proto.GFeature> _features = new scg::List<global::com.cyrodor.galaxie.api.proto.GFeature>();
    [global::ProtoBuf.ProtoMember(7, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<global::com.cyrodor.galaxie.api.proto.GFeature> features {
      get { return _features; }
    }

    /// <summary>
    /// Same null-means-absent rule as the other strings. Leaving it unset omits field 8, while
    /// assigning "" sends an empty value.
    /// </summary>
    private string _mobile_network_name;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mobile_network_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mobile_network_name {
      get { return _mobile_network_name ?? ""; }
      set { _mobile_network_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mobile_network_nameSpecified {
      get { return _mobile_network_name != null; }
      set { if (value == (_mobile_network_name == null)) _mobile_network_name = value ? mobile_network_name : null; }
    }
    private bool ShouldSerializemobile_network_name() { return mobile_network_nameSpecified; }
    private void Resetmobile_network_name() { mobile_network_nameSpecified = false; }

    /// <summary>
    /// protobuf-net stores fields it does not recognize here when createIfMissing is true, so they
    /// are written back out when the message is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to the username/password upgrade. It carries only the session object at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuestUpgradeToUserPassResponse")]
  public class GuestUpgradeToUserPassResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// DefaultValue(null), together with the null initializer, marks a missing session as the
    /// default. A null session is not written, and reading a reply without field 1 leaves it null.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GSession _session = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.cyrodor.galaxie.api.proto.GSession session {
      get { return _session; }
      set { _session = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request to perform a guest upgrade using Facebook credentials
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuestUpgradeToFacebookRequest")]
  public class GuestUpgradeToFacebookRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Keeps the same shape as the username/password request, but access_token at tag 2 replaces
    /// user_name and password. Every later field therefore sits one tag lower (accept_terms is 3,
    /// mobile_network_name is 7), so tag numbers can't be copied from the other class.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token ?? ""; }
      set { _session_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_tokenSpecified {
      get { return _session_token != null; }
      set { if (value == (_session_token == null)) _session_token = value ? session_token : null; }
    }
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }

    /// <summary>
    /// Optional string. Null keeps field 2 off the wire, while the getter hands back "" in that
    /// case.
    /// </summary>
    private string _access_token;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"access_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string access_token {
      get { return _access_token ?? ""; }
      set { _access_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool access_tokenSpecified {
      get { return _access_token != null; }
      set { if (value == (_access_token == null)) _access_token = value ? access_token : null; }
    }
    private bool ShouldSerializeaccess_token() { return access_tokenSpecified; }
    private void Resetaccess_token() { access_tokenSpecified = false; }

    /// <summary>
    /// Nullable so an explicit false can be sent for field 3. An unset value is dropped and reads
    /// back as false.
    /// </summary>
    private bool? _accept_terms;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"accept_terms", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool accept_terms {
      get { return _accept_terms ?? default(bool); }
      set { _accept_terms = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool accept_termsSpecified {
      get { return _accept_terms != null; }
      set { if (value == (_accept_terms == null)) _accept_terms = value ? this.accept_terms : (bool?)null; }
    }
    private bool ShouldSerializeaccept_terms() { return accept_termsSpecified; }
    private void Resetaccept_terms() { accept_termsSpecified = false; }

    /// <summary>
    /// Same null-means-absent rule: get_profile_list is written at tag 4 only once it has been
    /// assigned or its Specified flag has been set true.
    /// </summary>
    private bool? _get_profile_list;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool get_profile_list {
      get { return _get_profile_list ?? default(bool); }
      set { _get_profile_list = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool get_profile_listSpecified {
      get { return _get_profile_list != null; }
      set { if (value == (_get_profile_list == null)) _get_profile_list = value ? this.get_profile_list : (bool?)null; }
    }
    private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
    private void Resetget_profile_list() { get_profile_listSpecified = false; }

    /// <summary>
    /// Repeated enum at tag 5, written one varint per element. The list is created with the object,
    /// so it is never null.
    /// </summary>
    private readonly scg::List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> _data_option = new scg::List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(5, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> data_option {
      get { return _data_option; }
    }
  
    /// <summary>
    /// Nested GFeature messages at tag 6. Callers add to the existing list, since there is no
    /// setter.
    /// </summary>
    private readonly scg::List<global::com.cyrodor.galaxie.api.proto.GFeature> _features = new scg::List<global::com.cyrodor.galaxie.api.proto.GFeature>();
    [global::ProtoBuf.ProtoMember(6, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<global::com.cyrodor.galaxie.api.proto.GFeature> features {
      get { return _features; }
    }

    private string _mobile_network_name;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mobile_network_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mobile_network_name {
      get { return _mobile_network_name ?? ""; }
      set { _mobile_network_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mobile_network_nameSpecified {
      get { return _mobile_network_name != null; }
      set { if (value == (_mobile_network_name == null)) _mobile_network_name = value ? mobile_network_name : null; }
    }
    private bool ShouldSerializemobile_network_name() { return mobile_network_nameSpecified; }
    private void Resetmobile_network_name() { mobile_network_nameSpecified = false; }

    /// <summary>
    /// Holds unknown fields read from the wire so they round-trip on the next serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to the Facebook upgrade. Besides the session at field 1, it may carry a free-form
  /// account_action string at field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuestUpgradeToFacebookResponse")]
  public class GuestUpgradeToFacebookResponse : global::ProtoBuf.IExtensible {
    private global::com.cyrodor.galaxie.api.proto.GSession _session = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.cyrodor.galaxie.api.proto.GSession session {
      get { return _session; }
      set { _session = value; }
    }
    /// <summary>
    /// account_action is optional. The getter hides null behind "", so check
    /// account_actionSpecified to learn whether the server sent it at all.
    /// </summary>
    private string _account_action;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"account_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account_action {
      get { return _account_action ?? ""; }
      set { _account_action = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool account_actionSpecified {
      get { return _account_action != null; }
      // Example: with account_action unset, setting true stores "", which will then be written.
      // With "x" stored, setting false clears it.
      set { if (value == (_account_action == null)) _account_action = value ? account_action : null; }
    }
    private bool ShouldSerializeaccount_action() { return account_actionSpecified; }
    private void Resetaccount_action() { account_actionSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request to perform a guest upgrade using Apple ID credentials
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuestUpgradeToAppleRequest")]
  public class GuestUpgradeToAppleRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Field layout matches the Facebook request tag for tag: session_token 1, access_token 2,
    /// accept_terms 3, get_profile_list 4, data_option 5, features 6, mobile_network_name 7.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token ?? ""; }
      set { _session_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_tokenSpecified {
      get { return _session_token != null; }
      set { if (value == (_session_token == null)) _session_token = value ? session_token : null; }
    }
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }

    /// <summary>
    /// Optional access_token string. Null omits field 2, and the getter falls back to "".
    /// </summary>
    private string _access_token;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"access_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string access_token {
      get { return _access_token ?? ""; }
      set { _access_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool access_tokenSpecified {
      get { return _access_token != null; }
      set { if (value == (_access_token == null)) _access_token = value ? access_token : null; }
    }
    private bool ShouldSerializeaccess_token() { return access_tokenSpecified; }
    private void Resetaccess_token() { access_tokenSpecified = false; }

    private bool? _accept_terms;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"accept_terms", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool accept_terms {
      get { return _accept_terms ?? default(bool); }
      set { _accept_terms = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool accept_termsSpecified {
      get { return _accept_terms != null; }
      set { if (value == (_accept_terms == null)) _accept_terms = value ? this.accept_terms : (bool?)null; }
    }
    private bool ShouldSerializeaccept_terms() { return accept_termsSpecified; }
    private void Resetaccept_terms() { accept_termsSpecified = false; }

    private bool? _get_profile_list;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool get_profile_list {
      get { return _get_profile_list ?? default(bool); }
      set { _get_profile_list = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool get_profile_listSpecified {
      get { return _get_profile_list != null; }
      set { if (value == (_get_profile_list == null)) _get_profile_list = value ? this.get_profile_list : (bool?)null; }
    }
    private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
    private void Resetget_profile_list() { get_profile_listSpecified = false; }

    /// <summary>
    /// Repeated enum list at tag 5, filled in place. An empty list sends nothing.
    /// </summary>
    private readonly scg::List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> _data_option = new scg::List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(5, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> data_option {
      get { return _data_option; }
    }
  
    private readonly scg::List<global::com.cyrodor.galaxie.api.proto.GFeature> _features = new scg::List<global::com.cyrodor.galaxie.api.proto.GFeature>();
    [global::ProtoBuf.ProtoMember(6, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<global::com.cyrodor.galaxie.api.proto.GFeature> features {
      get { return _features; }
    }

    /// <summary>
    /// Optional string at tag 7, left out of the payload while null.
    /// </summary>
    private string _mobile_network_name;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mobile_network_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mobile_network_name {
      get { return _mobile_network_name ?? ""; }
      set { _mobile_network_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mobile_network_nameSpecified {
      get { return _mobile_network_name != null; }
      set { if (value == (_mobile_network_name == null)) _mobile_network_name = value ? mobile_network_name : null; }
    }
    private bool ShouldSerializemobile_network_name() { return mobile_network_nameSpecified; }
    private void Resetmobile_network_name() { mobile_network_nameSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to the Apple upgrade, with the same two fields and tags as the Facebook reply.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuestUpgradeToAppleResponse")]
  public class GuestUpgradeToAppleResponse : global::ProtoBuf.IExtensible {
    private global::com.cyrodor.galaxie.api.proto.GSession _session = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.cyrodor.galaxie.api.proto.GSession session {
      get { return _session; }
      set { _session = value; }
    }
    /// <summary>
    /// Optional string at tag 2. Null means it was not sent, though the getter returns "" in that
    /// case.
    /// </summary>
    private string _account_action;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"account_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account_action {
      get { return _account_action ?? ""; }
      set { _account_action = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool account_actionSpecified {
      get { return _account_action != null; }
      set { if (value == (_account_action == null)) _account_action = value ? account_action : null; }
    }
    private bool ShouldSerializeaccount_action() { return account_actionSpecified; }
    private void Resetaccount_action() { account_actionSpecified = false; }

    /// <summary>
    /// Extension slot for fields this contract does not declare, kept across a read and a later
    /// write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// request to erase a user from Galaxie
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteUserInformationRequest")]
  public class DeleteUserInformationRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// All three fields are required and have no Specified, ShouldSerialize or Reset members. Their
    /// getters return the raw field, so an unset value reads as null rather than "".
    /// </summary>
    private string _security_key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"security_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string security_key {
      get { return _security_key; }
      set { _security_key = value; }
    }
    /// <summary>
    /// Required string at tag 2, written on every serialization of this request.
    /// </summary>
    private string _email;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string email {
      get { return _email; }
      set { _email = value; }
    }
    /// <summary>
    /// Required string at tag 3. Like the other two fields, nothing in this class checks its
    /// contents before it is sent.
    /// </summary>
    private string _user_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_id {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Lets unknown fields on this request be kept and written back unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#endregion Designer generated code

/*
 * Defines protobuf-net message contracts for a request/response API that serves FAQ, terms and
 * conditions, privacy policy and contact-us content, and lists platforms and subscription plans.
 * Each class only holds data: a caller fills a request, the serializer writes the members by the
 * tag numbers in their ProtoMember attributes, and the reply is read back into the matching
 * response class. Required members are stored as they are. Optional members stay null until they
 * are set; their getters substitute a default, and paired Specified, ShouldSerialize and Reset
 * members tell the serializer whether to write the field. Repeated members are read-only lists
 * created with the object, and every class keeps an extension slot for fields it does not declare.
 */
namespace com.cyrodor.galaxie.api.proto {

  /// <summary>
  /// Request for FAQ content that carries no session token, so the caller identifies its context
  /// through language, platform and the optional operator, product, referrer, client app and brand
  /// fields instead.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFaqWithoutSessionRequest")]
  public class GetFaqWithoutSessionRequest : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Backing store for a required member; unlike the optional fields below, it has no default
    /// substitution, so an unset value reads back as null.
    /// </summary>
    private string _language_code;
    /// <summary>
    /// Tag 1 is the wire identity of this field. Renaming the property is harmless, but changing
    /// the number breaks compatibility with peers built on the same contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code; }
      set { _language_code = value; }
    }

    /// <summary>
    /// Enum field with no nullable wrapper, so a fresh instance already holds the enum's zero value
    /// and, being required, that value is sent if the caller never sets it.
    /// </summary>
    private GPlatform.Enum _platform;
    /// <summary>
    /// TwosComplement writes the enum's underlying integer as a plain varint rather than a zig-zag
    /// encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPlatform.Enum platform
    {
      get { return _platform; }
      set { _platform = value; }
    }

    /// <summary>
    /// Optional string kept null while absent; null is the only "not present" marker, so an empty
    /// string counts as present and is serialized.
    /// </summary>
    private string _operator_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string operator_id
    {
      // Reading never yields null: an absent operator id reads as "", so callers cannot tell
      // absent from empty through this getter and must use operator_idSpecified.
      get { return _operator_id ?? "" ; }
      set { _operator_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool operator_idSpecified
    {
      // Presence is defined purely by the backing field being non-null; assigning any string
      // through the main setter, including "", makes this true.
      get { return _operator_id != null; }
      // Acts only when the requested state differs from the current one. Setting true on a null
      // field stores the getter's default (here ""), so the field becomes present with that value;
      // setting false on a set field nulls it; setting true on an already set field leaves its
      // value untouched.
      set { if (value == (_operator_id == null)) _operator_id = value ? operator_id : (string)null; }
    }
    /// <summary>
    /// protobuf-net finds this private method by its ShouldSerialize prefix plus the member name
    /// and skips the field when it returns false, so renaming either part silently changes what is
    /// written.
    /// </summary>
    private bool ShouldSerializeoperator_id() { return operator_idSpecified; }
    /// <summary>
    /// Found the same way by its Reset prefix; it clears the field back to null, which makes it
    /// absent rather than assigning it its default.
    /// </summary>
    private void Resetoperator_id() { operator_idSpecified = false; }

    /// <summary>
    /// Tag 5 is declared here before tag 4 (brand, further down); declaration order has no effect
    /// on the wire, only the numbers do.
    /// </summary>
    private string _product_name;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"product_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string product_name
    {
      // An absent product name reads as "MUSIC" rather than "". That default is local to this
      // getter: it is sent only after something sets the field or product_nameSpecified is set to
      // true, which stores "MUSIC" explicitly.
      get { return _product_name ?? "MUSIC" ; }
      set { _product_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool product_nameSpecified
    {
      get { return _product_name != null; }
      // Example: on a new instance, product_nameSpecified = true finds _product_name null, so
      // value == true matches, and the field becomes "MUSIC" and is serialized as tag 5.
      set { if (value == (_product_name == null)) _product_name = value ? product_name : (string)null; }
    }
    private bool ShouldSerializeproduct_name() { return product_nameSpecified; }
    private void Resetproduct_name() { product_nameSpecified = false; }

    /// <summary>
    /// Nullable so that "not sent" can be told apart from the enum's zero value, which the getter
    /// reports when the field is absent.
    /// </summary>
    private GReferrer.Enum? _referrer;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"referrer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GReferrer.Enum referrer
    {
      // An absent referrer reads as default(GReferrer.Enum), the member whose value is zero, which
      // looks the same as an explicitly set zero unless referrerSpecified is checked.
      get { return _referrer ?? default(GReferrer.Enum); }
      set { _referrer = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool referrerSpecified
    {
      get { return _referrer != null; }
      // Setting true on an absent referrer stores the zero value explicitly, so it is then written
      // on the wire instead of being omitted.
      set { if (value == (_referrer == null)) _referrer = value ? referrer : (GReferrer.Enum?)null; }
    }
    private bool ShouldSerializereferrer() { return referrerSpecified; }
    private void Resetreferrer() { referrerSpecified = false; }

    /// <summary>
    /// Tag 7 follows the same null-means-absent pattern, defaulting to "" on read.
    /// </summary>
    private string _client_app;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"client_app", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_app
    {
      get { return _client_app ?? "" ; }
      set { _client_app = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_appSpecified
    {
      get { return _client_app != null; }
      set { if (value == (_client_app == null)) _client_app = value ? client_app : (string)null; }
    }
    private bool ShouldSerializeclient_app() { return client_appSpecified; }
    private void Resetclient_app() { client_appSpecified = false; }

    private string _brand;
    /// <summary>
    /// Brand carries tag 4 although it is declared last, filling the gap between operator_id (3)
    /// and product_name (5).
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"brand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string brand
    {
      get { return _brand ?? "" ; }
      set { _brand = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool brandSpecified
    {
      get { return _brand != null; }
      set { if (value == (_brand == null)) _brand = value ? brand : (string)null; }
    }
    private bool ShouldSerializebrand() { return brandSpecified; }
    private void Resetbrand() { brandSpecified = false; }

    /// <summary>
    /// Holds data the serializer could not map to any declared member. It is filled lazily, so it
    /// stays null for messages that carry no unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation, reached only through that interface. The library helper
    /// creates the extension object on first use when createIfMissing is true and otherwise may
    /// return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to the FAQ requests, carrying the content as one required string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetFaqResponse")]
  public class GetFaqResponse : global::ProtoBuf.IExtensible
  {

    private string _content;
    /// <summary>
    /// The content is exposed as an opaque string; nothing here parses or validates it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace com.cyrodor.galaxie.api.proto {

  /// <summary>
  /// Session-based request for terms and conditions; the session token replaces the language,
  /// platform and operator fields used by the sessionless variant.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTermsAndConditionsRequest")]
  public class GetTermsAndConditionsRequest : global::ProtoBuf.IExtensible
  {

    private string _session_token;
    /// <summary>
    /// A required token with no default: leaving it null means the request carries no session
    /// identity.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    private string _brand;
    /// <summary>
    /// Brand takes tag 2 here, while in the sessionless requests it is tag 4. Tag numbers belong to
    /// each message and need not match between messages.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"brand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string brand
    {
      get { return _brand ?? "" ; }
      set { _brand = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool brandSpecified
    {
      get { return _brand != null; }
      set { if (value == (_brand == null)) _brand = value ? brand : (string)null; }
    }
    private bool ShouldSerializebrand() { return brandSpecified; }
    private void Resetbrand() { brandSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same member layout and tag numbers as GetFaqWithoutSessionRequest, including the "MUSIC"
  /// product default and the out-of-order brand tag. Keep the two in step if one of them changes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTermsAndConditionsWithoutSessionRequest")]
  public class GetTermsAndConditionsWithoutSessionRequest : global::ProtoBuf.IExtensible
  {

    private string _language_code;
    /// <summary>
    /// Required, so the stored string is written without any presence check or default
    /// substitution.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code; }
      set { _language_code = value; }
    }

    private GPlatform.Enum _platform;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPlatform.Enum platform
    {
      get { return _platform; }
      set { _platform = value; }
    }

    private string _operator_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string operator_id
    {
      get { return _operator_id ?? "" ; }
      set { _operator_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool operator_idSpecified
    {
      get { return _operator_id != null; }
      set { if (value == (_operator_id == null)) _operator_id = value ? operator_id : (string)null; }
    }
    private bool ShouldSerializeoperator_id() { return operator_idSpecified; }
    private void Resetoperator_id() { operator_idSpecified = false; }

    private string _product_name;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"product_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string product_name
    {
      // The "MUSIC" fallback is used only on read or when product_nameSpecified is switched on; a
      // caller that never touches the field sends no product name at all.
      get { return _product_name ?? "MUSIC" ; }
      set { _product_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool product_nameSpecified
    {
      get { return _product_name != null; }
      set { if (value == (_product_name == null)) _product_name = value ? product_name : (string)null; }
    }
    private bool ShouldSerializeproduct_name() { return product_nameSpecified; }
    private void Resetproduct_name() { product_nameSpecified = false; }

    /// <summary>
    /// Nullable for the same absent-versus-zero reason as in the FAQ request.
    /// </summary>
    private GReferrer.Enum? _referrer;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"referrer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GReferrer.Enum referrer
    {
      get { return _referrer ?? default(GReferrer.Enum); }
      set { _referrer = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool referrerSpecified
    {
      get { return _referrer != null; }
      set { if (value == (_referrer == null)) _referrer = value ? referrer : (GReferrer.Enum?)null; }
    }
    private bool ShouldSerializereferrer() { return referrerSpecified; }
    private void Resetreferrer() { referrerSpecified = false; }

    private string _client_app;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"client_app", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_app
    {
      get { return _client_app ?? "" ; }
      set { _client_app = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_appSpecified
    {
      get { return _client_app != null; }
      set { if (value == (_client_app == null)) _client_app = value ? client_app : (string)null; }
    }
    private bool ShouldSerializeclient_app() { return client_appSpecified; }
    private void Resetclient_app() { client_appSpecified = false; }

    private string _brand;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"brand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string brand
    {
      get { return _brand ?? "" ; }
      set { _brand = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool brandSpecified
    {
      get { return _brand != null; }
      set { if (value == (_brand == null)) _brand = value ? brand : (string)null; }
    }
    private bool ShouldSerializebrand() { return brandSpecified; }
    private void Resetbrand() { brandSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to both terms and conditions requests, carrying a single required content string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetTermsAndConditionsResponse")]
  public class GetTermsAndConditionsResponse : global::ProtoBuf.IExtensible
  {

    private string _content;
    /// <summary>
    /// Tag 1 is shared by every content response in this file, but each message keeps its own
    /// numbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Session-based privacy policy request with the same two-field shape, token at tag 1 and brand
  /// at tag 2, as GetTermsAndConditionsRequest.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPrivacyPolicyRequest")]
  public class GetPrivacyPolicyRequest : global::ProtoBuf.IExtensible
  {

    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    private string _brand;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"brand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string brand
    {
      get { return _brand ?? "" ; }
      set { _brand = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool brandSpecified
    {
      get { return _brand != null; }
      set { if (value == (_brand == null)) _brand = value ? brand : (string)null; }
    }
    private bool ShouldSerializebrand() { return brandSpecified; }
    private void Resetbrand() { brandSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sessionless privacy policy request, laid out field by field like the other WithoutSession
  /// requests, so all three must change together to stay consistent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPrivacyPolicyWithoutSessionRequest")]
  public class GetPrivacyPolicyWithoutSessionRequest : global::ProtoBuf.IExtensible
  {

    private string _language_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code; }
      set { _language_code = value; }
    }

    private GPlatform.Enum _platform;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPlatform.Enum platform
    {
      get { return _platform; }
      set { _platform = value; }
    }

    private string _operator_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string operator_id
    {
      get { return _operator_id ?? "" ; }
      set { _operator_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool operator_idSpecified
    {
      get { return _operator_id != null; }
      // Switching this flag on stores "", so the operator field is then sent as an explicit empty
      // string.
      set { if (value == (_operator_id == null)) _operator_id = value ? operator_id : (string)null; }
    }
    private bool ShouldSerializeoperator_id() { return operator_idSpecified; }
    private void Resetoperator_id() { operator_idSpecified = false; }

    private string _product_name;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"product_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string product_name
    {
      get { return _product_name ?? "MUSIC" ; }
      set { _product_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool product_nameSpecified
    {
      get { return _product_name != null; }
      set { if (value == (_product_name == null)) _product_name = value ? product_name : (string)null; }
    }
    private bool ShouldSerializeproduct_name() { return product_nameSpecified; }
    private void Resetproduct_name() { product_nameSpecified = false; }

    private GReferrer.Enum? _referrer;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"referrer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GReferrer.Enum referrer
    {
      get { return _referrer ?? default(GReferrer.Enum); }
      set { _referrer = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool referrerSpecified
    {
      get { return _referrer != null; }
      set { if (value == (_referrer == null)) _referrer = value ? referrer : (GReferrer.Enum?)null; }
    }
    private bool ShouldSerializereferrer() { return referrerSpecified; }
    private void Resetreferrer() { referrerSpecified = false; }

    private string _client_app;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"client_app", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_app
    {
      get { return _client_app ?? "" ; }
      set { _client_app = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_appSpecified
    {
      get { return _client_app != null; }
      set { if (value == (_client_app == null)) _client_app = value ? client_app : (string)null; }
    }
    private bool ShouldSerializeclient_app() { return client_appSpecified; }
    private void Resetclient_app() { client_appSpecified = false; }

    private string _brand;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"brand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string brand
    {
      get { return _brand ?? "" ; }
      set { _brand = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool brandSpecified
    {
      get { return _brand != null; }
      set { if (value == (_brand == null)) _brand = value ? brand : (string)null; }
    }
    private bool ShouldSerializebrand() { return brandSpecified; }
    private void Resetbrand() { brandSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to the privacy policy requests, with the content in one required string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPrivacyPolicyResponse")]
  public class GetPrivacyPolicyResponse : global::ProtoBuf.IExtensible
  {

    private string _content;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Feedback submission tied to a session. It has six required strings and a single optional one,
  /// which is unusual in this file.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContactUsRequest")]
  public class ContactUsRequest : global::ProtoBuf.IExtensible
  {

    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    /// <summary>
    /// The email is held as an unvalidated string, and no format check happens here.
    /// </summary>
    private string _user_email;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"user_email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_email
    {
      get { return _user_email; }
      set { _user_email = value; }
    }

    private string _user_name;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name; }
      set { _user_name = value; }
    }

    /// <summary>
    /// Judging by the matching field names, the value is meant to be one of the key strings
    /// returned in GetContactUsCategoriesResponse, but nothing in this class enforces that.
    /// </summary>
    private string _category_key;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"category_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string category_key
    {
      get { return _category_key; }
      set { _category_key = value; }
    }

    private string _user_comment;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"user_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_comment
    {
      get { return _user_comment; }
      set { _user_comment = value; }
    }

    private string _client_version;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"client_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_version
    {
      get { return _client_version; }
      set { _client_version = value; }
    }

    /// <summary>
    /// The only optional field in this message, stored as null until it is set.
    /// </summary>
    private string _internet_connection_type;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"internet_connection_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string internet_connection_type
    {
      // An absent connection type reads as "", and only internet_connection_typeSpecified shows
      // whether it will be sent.
      get { return _internet_connection_type ?? "" ; }
      set { _internet_connection_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool internet_connection_typeSpecified
    {
      get { return _internet_connection_type != null; }
      // Turning this flag on for an unset field stores "", so an empty connection type is
      // transmitted.
      set { if (value == (_internet_connection_type == null)) _internet_connection_type = value ? internet_connection_type : (string)null; }
    }
    private bool ShouldSerializeinternet_connection_type() { return internet_connection_typeSpecified; }
    private void Resetinternet_connection_type() { internet_connection_typeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Outcome of a contact-us submission.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContactUsResponse")]
  public class ContactUsResponse : global::ProtoBuf.IExtensible
  {

    private bool _success;
    /// <summary>
    /// Required bool: with IsRequired set, protobuf-net writes it even when false, so a false
    /// result is sent explicitly rather than left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for the list of contact-us categories for a session; the token is its only field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetContactUsCategoriesRequest")]
  public class GetContactUsCategoriesRequest : global::ProtoBuf.IExtensible
  {

    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply with zero or more categories. An empty list writes no entries, and reading such a
  /// message leaves the list empty rather than null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetContactUsCategoriesResponse")]
  public class GetContactUsCategoriesResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and created with the object so the getter never returns null. On read the
    /// serializer appends into this existing list, since the property has no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GContactUsCategory> _category = new global::System.Collections.Generic.List<GContactUsCategory>();
    [global::ProtoBuf.ProtoMember(1, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GContactUsCategory> category
    {
      // Callers add or remove categories through the returned list itself; the list cannot be
      // replaced.
      get { return _category; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One category entry: a key paired with its display text.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GContactUsCategory")]
  public class GContactUsCategory : global::ProtoBuf.IExtensible
  {

    private string _key;
    /// <summary>
    /// Both members are required and have no defaults, so an entry built without them keeps nulls.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }

    private string _text;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with no declared members; on the wire it is an empty message unless extension data has
  /// been attached.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetAllPlatformsRequest")]
  public class GetAllPlatformsRequest : global::ProtoBuf.IExtensible
  {

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply listing platforms as free-form strings rather than GPlatform.Enum values, so callers
  /// compare text, not enum members.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllPlatformsResponse")]
  public class GetAllPlatformsResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated string field at tag 1, pre-created and never null. Duplicates and order are kept as
    /// received.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _platform = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> platform
    {
      get { return _platform; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Another empty request: sending it only selects the operation.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetAllSubscriptionPlansRequest")]
  public class GetAllSubscriptionPlansRequest : global::ProtoBuf.IExtensible
  {

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply listing subscription plans as plain strings under repeated tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllSubscriptionPlansResponse")]
  public class GetAllSubscriptionPlansResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Like the other repeated members, the list is created once and filled in place during
    /// deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _subscription_plan = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"subscription_plan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> subscription_plan
    {
      // Exposes the same list instance for the object's lifetime, so a caller's changes to it are
      // what gets serialized.
      get { return _subscription_plan; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

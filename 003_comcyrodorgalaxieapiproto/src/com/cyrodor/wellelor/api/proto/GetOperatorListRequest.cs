/*
 * Defines protobuf-net message contracts (four requests, one response and a wrapper around a
 * login-mode enum) that are turned into bytes and back by the ProtoBuf serializer; none of them
 * holds logic beyond storing values. Required scalars are plain fields. Optional scalars sit in
 * nullable or null-able backing fields and come with an XxxSpecified flag plus ShouldSerializeXxx
 * and ResetXxx methods, which let the serializer skip values that were never set. Repeated fields
 * are read-only lists created with the object. Every class keeps a lazily created extension object
 * so fields it does not declare survive a read and a re-write.
 */
namespace com.cyrodor.galaxie.api.proto
{
  /// <summary>
  /// The tag numbers in the ProtoMember attributes, not the order of declaration, decide the wire
  /// layout, so product (11) and client_app (12) can sit between tags 1 and 2 without changing the
  /// format; renumbering a tag breaks compatibility with peers, while moving a declaration does
  /// not.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetOperatorListRequest")]
  public class GetOperatorListRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// IsRequired makes protobuf-net emit this field even when it holds the enum's zero value, and
    /// TwosComplement writes the enum as a plain varint of its numeric value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPlatform.Enum platform
    {
      get { return _platform; }
      set { _platform = value; }
    }
    /// <summary>
    /// Not nullable, so there is no way to tell an unset platform from one set to the enum's zero
    /// member; both are written the same way.
    /// </summary>
    private GPlatform.Enum _platform;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"product", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProduct product
    {
      get { return _product; }
      set { _product = value; }
    }
    /// <summary>
    /// Null means the nested message is left out of the output entirely.
    /// </summary>
    private GProduct _product = null;

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"client_app", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GClientApp client_app
    {
      get { return _client_app; }
      set { _client_app = value; }
    }
    private GClientApp _client_app = null;

    /// <summary>
    /// Unlike the optional strings below, this getter has no null-to-empty fallback, so a request
    /// built without it reads back null here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code; }
      set { _language_code = value; }
    }
    private string _language_code;

    /// <summary>
    /// A repeated field with no setter: the deserializer appends decoded elements to the existing
    /// list, and an empty list writes nothing at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
    /// <summary>
    /// Created once and never reassigned, so the list is never null; callers fill it with Add
    /// rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forced_country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string forced_country_code
    {
      // Returns "" when unset so callers never get null; use forced_country_codeSpecified to tell
      // "not sent" apart from "sent as empty".
      get { return _forced_country_code ?? ""; }
      set { _forced_country_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool forced_country_codeSpecified
    {
      get { return _forced_country_code != null; }
      // Acts only when the requested state differs from the current one: setting true while the
      // field is null stores the getter's "" (so the field becomes present and empty), setting
      // false while it holds "XX" drops it back to null, and any other call leaves the value
      // alone.
      set { if (value == (_forced_country_code == null)) _forced_country_code = value ? forced_country_code : (string)null; }
    }
    /// <summary>
    /// Found by name by protobuf-net and by ComponentModel, so the field is written only while its
    /// backing value is non-null; an explicit "" is sent, an untouched field is not.
    /// </summary>
    private bool ShouldSerializeforced_country_code() { return forced_country_codeSpecified; }
    /// <summary>
    /// The ComponentModel reset hook; it clears the value to null through the Specified setter
    /// rather than assigning "".
    /// </summary>
    private void Resetforced_country_code() { forced_country_codeSpecified = false; }
    private string _forced_country_code;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"forced_region", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string forced_region
    {
      // Same optional-string pattern as forced_country_code, on tag 6.
      get { return _forced_region ?? ""; }
      set { _forced_region = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool forced_regionSpecified
    {
      get { return _forced_region != null; }
      set { if (value == (_forced_region == null)) _forced_region = value ? forced_region : (string)null; }
    }
    private bool ShouldSerializeforced_region() { return forced_regionSpecified; }
    private void Resetforced_region() { forced_regionSpecified = false; }
    private string _forced_region;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"forced_city", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string forced_city
    {
      // Same optional-string pattern again, on tag 7.
      get { return _forced_city ?? ""; }
      set { _forced_city = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool forced_citySpecified
    {
      get { return _forced_city != null; }
      set { if (value == (_forced_city == null)) _forced_city = value ? forced_city : (string)null; }
    }
    private bool ShouldSerializeforced_city() { return forced_citySpecified; }
    private void Resetforced_city() { forced_citySpecified = false; }
    private string _forced_city;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"filter_current_country", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool filter_current_country
    {
      // The nullable backing field lets false be sent on purpose: a fresh request reads false and
      // writes nothing, while assigning false makes filter_current_countrySpecified true and puts
      // the false on the wire.
      get { return _filter_current_country ?? default(bool); }
      set { _filter_current_country = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool filter_current_countrySpecified
    {
      get { return _filter_current_country != null; }
      // Setting true while unset stores the current getter result, which is false; setting false
      // while it holds true or false clears it to null.
      set { if (value == (_filter_current_country == null)) _filter_current_country = value ? filter_current_country : (bool?)null; }
    }
    private bool ShouldSerializefilter_current_country() { return filter_current_countrySpecified; }
    private void Resetfilter_current_country() { filter_current_countrySpecified = false; }
    private bool? _filter_current_country;

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"free_operators_only", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool free_operators_only
    {
      // Same nullable-bool pattern as filter_current_country, on the highest tag in this message
      // (13).
      get { return _free_operators_only ?? default(bool); }
      set { _free_operators_only = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool free_operators_onlySpecified
    {
      get { return _free_operators_only != null; }
      set { if (value == (_free_operators_only == null)) _free_operators_only = value ? free_operators_only : (bool?)null; }
    }
    private bool ShouldSerializefree_operators_only() { return free_operators_onlySpecified; }
    private void Resetfree_operators_only() { free_operators_onlySpecified = false; }
    private bool? _free_operators_only;

    /// <summary>
    /// Optional nested message; left as null it is omitted from the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"geo_location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GGeoLocation geo_location
    {
      get { return _geo_location; }
      set { _geo_location = value; }
    }
    private GGeoLocation _geo_location = null;

    /// <summary>
    /// Each long is written as a varint under TwosComplement, so small non-negative values are
    /// short while any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"only_get_selected_territory_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> only_get_selected_territory_ids
    {
      get { return _only_get_selected_territory_ids; }
    }
    private readonly global::System.Collections.Generic.List<long> _only_get_selected_territory_ids = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// Holds wire fields this class does not declare, so a read followed by a write keeps them; it
    /// stays null until the serializer or a caller asks for it to be created.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// With createIfMissing false this returns whatever is stored, which is null if no unknown data
    /// was ever read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Has only repeated fields and no required ones, so a response with both lists empty
    /// serializes to zero bytes and still parses back.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetOperatorListResponse")]
    public class GetOperatorListResponse : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The @ prefix lets the C# keyword operator be used as the member name; the name in the
      /// contract is plain "operator".
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, Name=@"operator", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<GOperator> @operator
      {
        get { return _operator; }
      }
      private readonly global::System.Collections.Generic.List<GOperator> _operator = new global::System.Collections.Generic.List<GOperator>();

      /// <summary>
      /// Strings are kept in the order they were read or added.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, Name=@"top_operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> top_operator_id
      {
        get { return _top_operator_id; }
      }
      private readonly global::System.Collections.Generic.List<string> _top_operator_id = new global::System.Collections.Generic.List<string>();
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries much of GetOperatorListRequest's field set but with different tag numbers (for
    /// example forced_country_code is 4 here and 5 there), so the two messages cannot be parsed as
    /// each other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTopOperatorRequest")]
    public class GetTopOperatorRequest : global::ProtoBuf.IExtensible
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public GPlatform.Enum platform
      {
        get { return _platform; }
        set { _platform = value; }
      }
      private GPlatform.Enum _platform;

      /// <summary>
      /// Tags 8 and 9 here play the part that tags 11 and 12 play in GetOperatorListRequest.
      /// </summary>
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"product", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GProduct product
      {
        get { return _product; }
        set { _product = value; }
      }
      private GProduct _product = null;

      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"client_app", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GClientApp client_app
      {
        get { return _client_app; }
        set { _client_app = value; }
      }
      private GClientApp _client_app = null;

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string language_code
      {
        get { return _language_code; }
        set { _language_code = value; }
      }
      private string _language_code;

      /// <summary>
      /// Repeated enum field on tag 3; as above, the list is fixed for the object's lifetime and
      /// decoded values are appended to it.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<GDataOption.Enum> data_option
      {
        get { return _data_option; }
      }
      private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();

      /// <summary>
      /// Same optional-string pattern as in GetOperatorListRequest: "" when unset, written only
      /// while non-null.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"forced_country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string forced_country_code
      {
        get { return _forced_country_code ?? ""; }
        set { _forced_country_code = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool forced_country_codeSpecified
      {
        get { return _forced_country_code != null; }
        set { if (value == (_forced_country_code == null)) _forced_country_code = value ? forced_country_code : (string)null; }
      }
      private bool ShouldSerializeforced_country_code() { return forced_country_codeSpecified; }
      private void Resetforced_country_code() { forced_country_codeSpecified = false; }
      private string _forced_country_code;

      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forced_region", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string forced_region
      {
        get { return _forced_region ?? ""; }
        set { _forced_region = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool forced_regionSpecified
      {
        get { return _forced_region != null; }
        set { if (value == (_forced_region == null)) _forced_region = value ? forced_region : (string)null; }
      }
      private bool ShouldSerializeforced_region() { return forced_regionSpecified; }
      private void Resetforced_region() { forced_regionSpecified = false; }
      private string _forced_region;

      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"forced_city", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string forced_city
      {
        get { return _forced_city ?? ""; }
        set { _forced_city = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool forced_citySpecified
      {
        get { return _forced_city != null; }
        set { if (value == (_forced_city == null)) _forced_city = value ? forced_city : (string)null; }
      }
      private bool ShouldSerializeforced_city() { return forced_citySpecified; }
      private void Resetforced_city() { forced_citySpecified = false; }
      private string _forced_city;

      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"geo_location", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GGeoLocation geo_location
      {
        get { return _geo_location; }
        set { _geo_location = value; }
      }
      private GGeoLocation _geo_location = null;
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Every field in this message is optional and none is marked required, so a new instance with
    /// nothing set serializes to an empty payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetOperatorsWithChannelsRequest")]
    public class GetOperatorsWithChannelsRequest : global::ProtoBuf.IExtensible
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string country_code
      {
        get { return _country_code ?? ""; }
        set { _country_code = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool country_codeSpecified
      {
        get { return _country_code != null; }
        // Setting true on an unset value stores ""; setting false on a present value clears it to
        // null; other calls change nothing.
        set { if (value == (_country_code == null)) _country_code = value ? country_code : (string)null; }
      }
      private bool ShouldSerializecountry_code() { return country_codeSpecified; }
      private void Resetcountry_code() { country_codeSpecified = false; }
      private string _country_code;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string region
      {
        get { return _region ?? ""; }
        set { _region = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool regionSpecified
      {
        get { return _region != null; }
        set { if (value == (_region == null)) _region = value ? region : (string)null; }
      }
      private bool ShouldSerializeregion() { return regionSpecified; }
      private void Resetregion() { regionSpecified = false; }
      private string _region;

      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"product", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GProduct product
      {
        get { return _product; }
        set { _product = value; }
      }
      private GProduct _product = null;

      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_app", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GClientApp client_app
      {
        get { return _client_app; }
        set { _client_app = value; }
      }
      private GClientApp _client_app = null;

      /// <summary>
      /// Here platform is optional, unlike in the other requests, so it uses a nullable backing
      /// field and is written only when set.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public GPlatform.Enum platform
      {
        // Falls back to the enum's zero value when unset, which looks the same as an explicit
        // zero; check platformSpecified to tell them apart.
        get { return _platform ?? default(GPlatform.Enum); }
        set { _platform = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool platformSpecified
      {
        get { return _platform != null; }
        // Setting true while unset pins the zero value as explicitly present; setting false while
        // set clears it so tag 5 is skipped.
        set { if (value == (_platform == null)) _platform = value ? platform : (GPlatform.Enum?)null; }
      }
      private bool ShouldSerializeplatform() { return platformSpecified; }
      private void Resetplatform() { platformSpecified = false; }
      private GPlatform.Enum? _platform;
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Requires three fields (platform, language_code and realm), while the list and the two nested
    /// messages may be left empty or null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetOperatorListForRealmRequest")]
    public class GetOperatorListForRealmRequest : global::ProtoBuf.IExtensible
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public GPlatform.Enum platform
      {
        get { return _platform; }
        set { _platform = value; }
      }
      private GPlatform.Enum _platform;

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string language_code
      {
        get { return _language_code; }
        set { _language_code = value; }
      }
      private string _language_code;

      /// <summary>
      /// Required string with no null-to-empty fallback, so a value that is never assigned stays
      /// null in memory.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"realm", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string realm
      {
        get { return _realm; }
        set { _realm = value; }
      }
      private string _realm;

      /// <summary>
      /// Repeated enum field on tag 4, written element by element as varints; empty writes nothing.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<GDataOption.Enum> data_option
      {
        get { return _data_option; }
      }
      private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();

      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"product", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GProduct product
      {
        get { return _product; }
        set { _product = value; }
      }
      private GProduct _product = null;

      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"client_app", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GClientApp client_app
      {
        get { return _client_app; }
        set { _client_app = value; }
      }
      private GClientApp _client_app = null;
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no data fields of its own; it exists to hold the nested Enum, the same Wrapper.Enum
    /// shape through which GPlatform.Enum and GDataOption.Enum are used in this file.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GLoginMode")]
    public class GLoginMode : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The Value in each ProtoEnum attribute is the number on the wire, so moving lines around is
      /// harmless, but changing or reusing a number changes what values already sent or stored
      /// decode to.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"SSO", Value=0)]
        SSO = 0,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ADOBE_PASS", Value=1)]
        ADOBE_PASS = 1,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ACCOUNT_ID", Value=2)]
        ACCOUNT_ID = 2,
              
        /// <summary>
        /// Declared before INTERNAL_STORE and GUEST although its value, 5, is higher than theirs;
        /// the numbers, not the declaration order, are what count.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_ID", Value=5)]
        DEVICE_ID = 5,
              
        [global::ProtoBuf.ProtoEnum(Name=@"INTERNAL_STORE", Value=3)]
        INTERNAL_STORE = 3,
              
        [global::ProtoBuf.ProtoEnum(Name=@"GUEST", Value=4)]
        GUEST = 4,
              
        [global::ProtoBuf.ProtoEnum(Name=@"WATERMARK", Value=6)]
        WATERMARK = 6,
              
        [global::ProtoBuf.ProtoEnum(Name=@"PAIRING_CODE", Value=7)]
        PAIRING_CODE = 7,
              
        [global::ProtoBuf.ProtoEnum(Name=@"PREAUTHORIZED", Value=8)]
        PREAUTHORIZED = 8,
              
        [global::ProtoBuf.ProtoEnum(Name=@"AUTODETECTED", Value=9)]
        AUTODETECTED = 9,
              
        [global::ProtoBuf.ProtoEnum(Name=@"NO_AUTH_REQUIRED", Value=10)]
        NO_AUTH_REQUIRED = 10,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ACCESS_CODE", Value=11)]
        ACCESS_CODE = 11,

      }

      /// <summary>
      /// Kept even though the class has no fields, so unknown data inside a GLoginMode message is
      /// preserved across a read and a write.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

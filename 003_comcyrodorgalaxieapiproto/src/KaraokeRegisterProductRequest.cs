/*
 * Request message for registering a karaoke product, serialized by protobuf-net. It carries a
 * required session token as field 1, then seventeen optional fields: fields 2 to 15 and 18 are
 * strings, and fields 16 and 17 are booleans. Each optional field uses the same presence scheme: a
 * nullable backing field, a getter that turns null into "" or false, and a Specified property that
 * reports and toggles presence. ShouldSerialize and Reset methods complete the scheme, and
 * protobuf-net and System.ComponentModel call them by name. Nothing here checks contents or
 * cross-field rules; the message only carries values.
 */
using System; 
using ProtoBuf;


namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeRegisterProductRequest")]
  public class KaraokeRegisterProductRequest : IExtensible
  {
     
    /// <summary>
    /// Required field 1. Unlike every optional string below, it has no null fallback, so it reads
    /// as null until set.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    /// <summary>
    /// Null marks the first name as not sent. Reading first_name then gives "", so callers that
    /// must know whether it was supplied check first_nameSpecified.
    /// </summary>
    private string _first_name;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"first_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string first_name
    {
      get { return _first_name ?? ""; }
      set { _first_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool first_nameSpecified
    {
      get { return this._first_name != null; }
      // Changes the field only when the requested presence differs from the current one. When the
      // field is null, true stores ""; when a name is present, false clears it; otherwise the call
      // is ignored.
      set { if (value == (this._first_name == null)) this._first_name = value ? this.first_name : (string)null; }
    }
    /// <summary>
    /// Returning false here makes protobuf-net leave field 2 out of the output entirely.
    /// </summary>
    private bool ShouldSerializefirst_name() => this.first_nameSpecified;
    /// <summary>
    /// Clears presence through the Specified setter, which sets the field back to null.
    /// </summary>
    private void Resetfirst_name() => this.first_nameSpecified = false;

    private string _last_name;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"last_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string last_name
    {
      get { return _last_name ?? ""; }
      set { _last_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_nameSpecified
    {
      get { return this._last_name != null; }
      set { if (value == (this._last_name == null)) this._last_name = value ? this.last_name : (string)null; }
    }
    private bool ShouldSerializelast_name() => this.last_nameSpecified;
    private void Resetlast_name() => this.last_nameSpecified = false;

    /// <summary>
    /// Stored as given; nothing here checks the email format. An explicit "" is still sent as a
    /// present, empty field 4.
    /// </summary>
    private string _email;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string email
    {
      get { return _email ?? ""; }
      set { _email = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool emailSpecified
    {
      get { return this._email != null; }
      // Example: with _email holding "x", setting emailSpecified = false passes the test (false ==
      // false) and nulls the field. After that, email reads "" and field 4 is not written.
      set { if (value == (this._email == null)) this._email = value ? this.email : (string)null; }
    }
    private bool ShouldSerializeemail() => this.emailSpecified;
    private void Resetemail() => this.emailSpecified = false;

    private string _address_1;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"address_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string address_1
    {
      get { return _address_1 ?? ""; }
      set { _address_1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool address_1Specified
    {
      get { return this._address_1 != null; }
      set { if (value == (this._address_1 == null)) this._address_1 = value ? this.address_1 : (string)null; }
    }
    private bool ShouldSerializeaddress_1() => this.address_1Specified;
    private void Resetaddress_1() => this.address_1Specified = false;

    private string _address_2;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"address_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string address_2
    {
      get { return _address_2 ?? ""; }
      set { _address_2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool address_2Specified
    {
      get { return this._address_2 != null; }
      set { if (value == (this._address_2 == null)) this._address_2 = value ? this.address_2 : (string)null; }
    }
    private bool ShouldSerializeaddress_2() => this.address_2Specified;
    private void Resetaddress_2() => this.address_2Specified = false;

    /// <summary>
    /// Field 7. Absent and empty are different states on the wire, even though both read as ""
    /// through the getter.
    /// </summary>
    private string _city;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"city", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string city
    {
      get { return _city ?? ""; }
      set { _city = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool citySpecified
    {
      get { return this._city != null; }
      set { if (value == (this._city == null)) this._city = value ? this.city : (string)null; }
    }
    private bool ShouldSerializecity() => this.citySpecified;
    private void Resetcity() => this.citySpecified = false;

    /// <summary>
    /// Country and region travel as separate strings in fields 8 to 10. Nothing here keeps them
    /// consistent with each other.
    /// </summary>
    private string _country_code;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string country_code
    {
      get { return _country_code ?? ""; }
      set { _country_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool country_codeSpecified
    {
      get { return this._country_code != null; }
      set { if (value == (this._country_code == null)) this._country_code = value ? this.country_code : (string)null; }
    }
    private bool ShouldSerializecountry_code() => this.country_codeSpecified;
    private void Resetcountry_code() => this.country_codeSpecified = false;

    private string _region_code;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"region_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string region_code
    {
      get { return _region_code ?? ""; }
      set { _region_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool region_codeSpecified
    {
      get { return this._region_code != null; }
      // Setting region_codeSpecified = true while a code is already present fails the test (true
      // == false) and keeps the existing value.
      set { if (value == (this._region_code == null)) this._region_code = value ? this.region_code : (string)null; }
    }
    private bool ShouldSerializeregion_code() => this.region_codeSpecified;
    private void Resetregion_code() => this.region_codeSpecified = false;

    private string _region_name;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"region_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string region_name
    {
      get { return _region_name ?? ""; }
      set { _region_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool region_nameSpecified
    {
      get { return this._region_name != null; }
      set { if (value == (this._region_name == null)) this._region_name = value ? this.region_name : (string)null; }
    }
    private bool ShouldSerializeregion_name() => this.region_nameSpecified;
    private void Resetregion_name() => this.region_nameSpecified = false;

    /// <summary>
    /// Held as a string, so leading zeros and letters in the value survive. Presence follows the
    /// same nullable scheme as field 7.
    /// </summary>
    private string _postal_code;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"postal_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string postal_code
    {
      get { return _postal_code ?? ""; }
      set { _postal_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool postal_codeSpecified
    {
      get { return this._postal_code != null; }
      set { if (value == (this._postal_code == null)) this._postal_code = value ? this.postal_code : (string)null; }
    }
    private bool ShouldSerializepostal_code() => this.postal_codeSpecified;
    private void Resetpostal_code() => this.postal_codeSpecified = false;

    /// <summary>
    /// Field 12 and field 18 both hold model text. Nothing here requires that only one of them is
    /// set, so both can be present at once.
    /// </summary>
    private string _model_code;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"model_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string model_code
    {
      get { return _model_code ?? ""; }
      set { _model_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool model_codeSpecified
    {
      get { return this._model_code != null; }
      // Turning model_codeSpecified on for a null field stores "", so field 12 is then sent empty.
      set { if (value == (this._model_code == null)) this._model_code = value ? this.model_code : (string)null; }
    }
    private bool ShouldSerializemodel_code() => this.model_codeSpecified;
    private void Resetmodel_code() => this.model_codeSpecified = false;

    /// <summary>
    /// Field 13. A present but empty value is sent as a zero-length string rather than omitted.
    /// </summary>
    private string _serial_number;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"serial_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string serial_number
    {
      get { return _serial_number ?? ""; }
      set { _serial_number = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool serial_numberSpecified
    {
      get { return this._serial_number != null; }
      set { if (value == (this._serial_number == null)) this._serial_number = value ? this.serial_number : (string)null; }
    }
    private bool ShouldSerializeserial_number() => this.serial_numberSpecified;
    private void Resetserial_number() => this.serial_numberSpecified = false;

    /// <summary>
    /// Field 14, kept as a string, so any identifier format passes through unchanged.
    /// </summary>
    private string _retailer_id;
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"retailer_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string retailer_id
    {
      get { return _retailer_id ?? ""; }
      set { _retailer_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool retailer_idSpecified
    {
      get { return this._retailer_id != null; }
      // Clearing retailer_idSpecified nulls the field; Resetretailer_id below does exactly this
      // through the same setter.
      set { if (value == (this._retailer_id == null)) this._retailer_id = value ? this.retailer_id : (string)null; }
    }
    private bool ShouldSerializeretailer_id() => this.retailer_idSpecified;
    private void Resetretailer_id() => this.retailer_idSpecified = false;

    /// <summary>
    /// Field 15, the last optional string before the two boolean flags.
    /// </summary>
    private string _brand;
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"brand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string brand
    {
      get { return _brand ?? ""; }
      set { _brand = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool brandSpecified
    {
      get { return this._brand != null; }
      set { if (value == (this._brand == null)) this._brand = value ? this.brand : (string)null; }
    }
    private bool ShouldSerializebrand() => this.brandSpecified;
    private void Resetbrand() => this.brandSpecified = false;

    /// <summary>
    /// A bool? so three states exist: not sent (null), sent false and sent true. The getter
    /// collapses the first two to false.
    /// </summary>
    private bool? _tsm_marketing_opt_in;
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"tsm_marketing_opt_in", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool tsm_marketing_opt_in
    {
      get { return _tsm_marketing_opt_in ?? default(bool); }
      set { _tsm_marketing_opt_in = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tsm_marketing_opt_inSpecified
    {
      get { return this._tsm_marketing_opt_in != null; }
      // Example: with the flag null, tsm_marketing_opt_inSpecified = true stores false, so an
      // explicit false goes out as field 16 instead of nothing.
      set { if (value == (this._tsm_marketing_opt_in == null)) this._tsm_marketing_opt_in = value ? this.tsm_marketing_opt_in : (bool?)null; }
    }
    private bool ShouldSerializetsm_marketing_opt_in() => this.tsm_marketing_opt_inSpecified;
    private void Resettsm_marketing_opt_in() => this.tsm_marketing_opt_inSpecified = false;

    /// <summary>
    /// Same three-state scheme as field 16, carried as field 17.
    /// </summary>
    private bool? _needs_dev_access;
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"needs_dev_access", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool needs_dev_access
    {
      get { return _needs_dev_access ?? default(bool); }
      set { _needs_dev_access = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool needs_dev_accessSpecified
    {
      get { return this._needs_dev_access != null; }
      // Setting needs_dev_accessSpecified = false on a true flag nulls it. The getter then reports
      // false and field 17 is omitted.
      set { if (value == (this._needs_dev_access == null)) this._needs_dev_access = value ? this.needs_dev_access : (bool?)null; }
    }
    /// <summary>
    /// Only a non-null flag is written. A flag set to false by assignment still counts as present
    /// and is sent.
    /// </summary>
    private bool ShouldSerializeneeds_dev_access() => this.needs_dev_accessSpecified;
    private void Resetneeds_dev_access() => this.needs_dev_accessSpecified = false;

    /// <summary>
    /// Field 18 comes after the booleans in numbering. Its presence follows the other strings, so
    /// clearing it means setting the Specified property to false or calling the Reset method.
    /// </summary>
    private string _specified_model_for_other;
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"specified_model_for_other", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string specified_model_for_other
    {
      get { return _specified_model_for_other ?? ""; }
      set { _specified_model_for_other = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool specified_model_for_otherSpecified
    {
      get { return this._specified_model_for_other != null; }
      set { if (value == (this._specified_model_for_other == null)) this._specified_model_for_other = value ? this.specified_model_for_other : (string)null; }
    }
    private bool ShouldSerializespecified_model_for_other() => this.specified_model_for_otherSpecified;
    private void Resetspecified_model_for_other() => this.specified_model_for_otherSpecified = false;

    /// <summary>
    /// Holds unrecognized wire fields so they are written back on re-serialization; it is allocated
    /// only on request.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

// Messages and enums that other 003 files and 001 refer to but that no generated file declared.
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Who is asking, for the calls that take a request_context instead of a session token.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GRequestContext")]
  public partial class GRequestContext : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor leaves every backing field null. All five fields start absent, so the string
    /// getters return "" and platform returns the enum member whose value is 0.
    /// </summary>
    public GRequestContext() {}
    
    /// <summary>
    /// A null value here means the field is absent. Any non-null value, including "", counts as
    /// present and is written to the wire.
    /// </summary>
    private string _language_code;
    /// <summary>
    /// Field number 1 is what identifies this member on the wire. Renaming the C# property does not
    /// change the encoded bytes, but changing the number would stop peers from reading it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string language_code {
      // Null is turned into "", so reading an unset field never yields null. As a result, an unset
      // field and one set to "" read the same here; language_codeSpecified tells them apart.
      get { return _language_code ?? ""; }
      // Assigning null makes the field absent again. Assigning "" makes it present with empty
      // content, and it is still serialized.
      set { _language_code = value; }
    }
    /// <summary>
    /// XmlIgnore keeps this presence flag from being written as its own XML element.
    /// Browsable(false) hides it from property grids, so only the data property shows there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool language_codeSpecified {
      // Presence is read straight from the backing field being non-null. No separate flag is
      // stored, so the flag can never disagree with the data.
      get { return _language_code != null; }
      // The setter acts only when the requested presence differs from the current one. On a fresh
      // object, setting it to true gives true == (null == null), so the field becomes
      // this.language_code, which is "". The field is then present and empty. Setting it to false
      // while the field holds "en" gives false == false, so the field becomes null. Setting it to
      // true while the field holds "en" changes nothing, and "en" is kept.
      set { if (value == (_language_code == null)) _language_code = value ? this.language_code : null; }
    }
    /// <summary>
    /// protobuf-net calls a ShouldSerialize method named after the member to decide whether to
    /// write it, so only non-null fields reach the wire. The method can stay private because the
    /// library finds it by its name.
    /// </summary>
    private bool ShouldSerializelanguage_code() { return language_codeSpecified; }
    /// <summary>
    /// Reset goes through the Specified setter with false, which nulls the field. Calling it on a
    /// field that is already absent changes nothing.
    /// </summary>
    private void Resetlanguage_code() { language_codeSpecified = false; }

    /// <summary>
    /// The client application name as a plain string.
    /// </summary>
    private string _client_app;
    /// <summary>
    /// Field 2 uses the same presence pattern as language_code. For example, after client_app =
    /// null, ShouldSerializeclient_app returns false and no field 2 is emitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"client_app", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string client_app {
      // An unset client_app reads as "". Callers that must know whether the client sent a name at
      // all should check client_appSpecified.
      get { return _client_app ?? ""; }
      set { _client_app = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_appSpecified {
      get { return _client_app != null; }
      // Trace on a fresh object: client_appSpecified = true stores "", and client_appSpecified =
      // false then puts the field back to null.
      set { if (value == (_client_app == null)) _client_app = value ? this.client_app : null; }
    }
    private bool ShouldSerializeclient_app() { return client_appSpecified; }
    private void Resetclient_app() { client_appSpecified = false; }

    /// <summary>
    /// The backing field is nullable, so an absent platform can be told apart from a platform
    /// explicitly set to the enum member with value 0.
    /// </summary>
    private GPlatform.Enum? _platform;
    /// <summary>
    /// TwosComplement writes the enum's number as a plain varint. Small non-negative values take
    /// one byte, while a negative number would take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPlatform.Enum platform {
      // When unset, this returns default(GPlatform.Enum), the value 0. An explicit zero and an
      // absent field therefore read the same, and only platformSpecified separates them.
      get { return _platform ?? default(GPlatform.Enum); }
      set { _platform = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool platformSpecified {
      get { return _platform != null; }
      // The cast gives both branches of the conditional the type GPlatform.Enum?, which is needed
      // so that null can be assigned. Setting the flag to true on an absent field stores the zero
      // value.
      set { if (value == (_platform == null)) _platform = value ? this.platform : (GPlatform.Enum?)null; }
    }
    private bool ShouldSerializeplatform() { return platformSpecified; }
    private void Resetplatform() { platformSpecified = false; }

    /// <summary>
    /// The address is kept as free text, and nothing in this class parses or checks its format.
    /// Whatever string is set is sent as it is.
    /// </summary>
    private string _client_ip;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string client_ip {
      // An unset client_ip reads as "", the same as the DefaultValue attribute above it declares.
      get { return _client_ip ?? ""; }
      set { _client_ip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_ipSpecified {
      get { return _client_ip != null; }
      // The same presence toggle as the other strings: true on an absent field stores "", and
      // false clears any stored address.
      set { if (value == (_client_ip == null)) _client_ip = value ? this.client_ip : null; }
    }
    private bool ShouldSerializeclient_ip() { return client_ipSpecified; }
    private void Resetclient_ip() { client_ipSpecified = false; }

    /// <summary>
    /// Field 5 is a free-text string that follows the nullable presence pattern. No value is
    /// validated here.
    /// </summary>
    private string _mobile_network_name;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mobile_network_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mobile_network_name {
      get { return _mobile_network_name ?? ""; }
      set { _mobile_network_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mobile_network_nameSpecified {
      get { return _mobile_network_name != null; }
      // Setting the flag to false drops a stored network name, and
      // ShouldSerializemobile_network_name then returns false.
      set { if (value == (_mobile_network_name == null)) _mobile_network_name = value ? this.mobile_network_name : null; }
    }
    private bool ShouldSerializemobile_network_name() { return mobile_network_nameSpecified; }
    private void Resetmobile_network_name() { mobile_network_nameSpecified = false; }

    /// <summary>
    /// This holds fields read from the wire that this class does not declare, so they survive a
    /// read-and-write round trip. It starts null and is created only on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This forwards to Extensible.GetExtensionObject, which creates the store through the ref
    /// argument when createIfMissing is true. When the flag is false and nothing has been stored,
    /// it can return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One image link; data_option tells which size or kind of image it is.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GImage")]
  public partial class GImage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor leaves uri null and the three optional fields absent.
    /// </summary>
    public GImage() {}
    
    /// <summary>
    /// Unlike the optional strings, uri has no null-coalescing getter and no Specified companion. A
    /// fresh GImage therefore returns null from uri until it is set.
    /// </summary>
    private string _uri;
    /// <summary>
    /// IsRequired = true marks field 1 as always present in the message. This class does not check
    /// that uri is non-null before it is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uri", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string uri {
      get { return _uri; }
      set { _uri = value; }
    }
    /// <summary>
    /// The nullable backing field lets an absent data_option be told apart from the enum member
    /// with value 0.
    /// </summary>
    private GDataOption.Enum? _data_option;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GDataOption.Enum data_option {
      // An unset data_option reads as default(GDataOption.Enum), the value 0. data_optionSpecified
      // reports whether it was really sent.
      get { return _data_option ?? default(GDataOption.Enum); }
      set { _data_option = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool data_optionSpecified {
      get { return _data_option != null; }
      // Setting the flag to true on an absent field stores the zero value. Setting it to false
      // clears whatever option was set.
      set { if (value == (_data_option == null)) _data_option = value ? this.data_option : (GDataOption.Enum?)null; }
    }
    private bool ShouldSerializedata_option() { return data_optionSpecified; }
    private void Resetdata_option() { data_optionSpecified = false; }

    /// <summary>
    /// Example: width = 0 set explicitly makes widthSpecified true, and 0 is written. A width that
    /// was never set is not written but still reads as 0.
    /// </summary>
    private int? _width;
    /// <summary>
    /// Width is encoded as a plain varint. Values up to 127 take one byte, and a negative width
    /// such as -1 would take ten bytes. No range check is made here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int width {
      get { return _width ?? default(int); }
      set { _width = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool widthSpecified {
      get { return _width != null; }
      // Same toggle as the other scalars: true on an absent width stores 0, and false returns the
      // field to null.
      set { if (value == (_width == null)) _width = value ? this.width : (int?)null; }
    }
    private bool ShouldSerializewidth() { return widthSpecified; }
    private void Resetwidth() { widthSpecified = false; }

    /// <summary>
    /// Height follows the width pattern exactly under field 4. No relation between width and height
    /// is enforced.
    /// </summary>
    private int? _height;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int height {
      get { return _height ?? default(int); }
      set { _height = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool heightSpecified {
      get { return _height != null; }
      // Setting the flag to true makes an absent height explicitly 0. Setting it to false removes
      // it from the serialized output.
      set { if (value == (_height == null)) _height = value ? this.height : (int?)null; }
    }
    private bool ShouldSerializeheight() { return heightSpecified; }
    private void Resetheight() { heightSpecified = false; }

    /// <summary>
    /// Unknown wire fields for GImage are kept here, the same way as in GRequestContext.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GGeoLocation")]
  public partial class GGeoLocation : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor leaves every location part absent. The strings read as "" and the
    /// coordinates read as 0.0.
    /// </summary>
    public GGeoLocation() {}
    
    /// <summary>
    /// The country code is stored as free text, and this class does not check its length or case.
    /// </summary>
    private string _country_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string country_code {
      get { return _country_code ?? ""; }
      set { _country_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool country_codeSpecified {
      get { return _country_code != null; }
      // The same presence toggle as the other strings: true on an absent field stores "", and
      // false clears the field.
      set { if (value == (_country_code == null)) _country_code = value ? this.country_code : null; }
    }
    private bool ShouldSerializecountry_code() { return country_codeSpecified; }
    private void Resetcountry_code() { country_codeSpecified = false; }

    /// <summary>
    /// Region is an optional string under field 2 with no validation. It is independent of
    /// country_code.
    /// </summary>
    private string _region;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string region {
      get { return _region ?? ""; }
      set { _region = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool regionSpecified {
      get { return _region != null; }
      set { if (value == (_region == null)) _region = value ? this.region : null; }
    }
    private bool ShouldSerializeregion() { return regionSpecified; }
    private void Resetregion() { regionSpecified = false; }

    /// <summary>
    /// City is an optional string under field 3 and uses the same presence pattern.
    /// </summary>
    private string _city;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"city", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string city {
      get { return _city ?? ""; }
      set { _city = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool citySpecified {
      get { return _city != null; }
      set { if (value == (_city == null)) _city = value ? this.city : null; }
    }
    private bool ShouldSerializecity() { return citySpecified; }
    private void Resetcity() { citySpecified = false; }

    /// <summary>
    /// A nullable double keeps an explicit longitude of 0.0 distinct from an absent one. With
    /// DataFormat.Default, a double is written as a fixed 64-bit value.
    /// </summary>
    private double? _longitude;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"longitude", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public double longitude {
      // An absent longitude reads as 0.0, so a reader cannot tell "not sent" from "exactly on the
      // prime meridian" without longitudeSpecified.
      get { return _longitude ?? default(double); }
      set { _longitude = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool longitudeSpecified {
      get { return _longitude != null; }
      // The cast to double? is needed for the conditional's null branch. Setting the flag to true
      // on an absent field stores 0.0.
      set { if (value == (_longitude == null)) _longitude = value ? this.longitude : (double?)null; }
    }
    private bool ShouldSerializelongitude() { return longitudeSpecified; }
    private void Resetlongitude() { longitudeSpecified = false; }

    /// <summary>
    /// Latitude is stored as given, with no range check. A value such as 200 would be kept and
    /// serialized unchanged.
    /// </summary>
    private double? _latitude;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"latitude", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public double latitude {
      // Like longitude, an unset latitude reads as 0.0. latitudeSpecified reports whether it was
      // actually provided.
      get { return _latitude ?? default(double); }
      set { _latitude = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool latitudeSpecified {
      get { return _latitude != null; }
      set { if (value == (_latitude == null)) _latitude = value ? this.latitude : (double?)null; }
    }
    private bool ShouldSerializelatitude() { return latitudeSpecified; }
    private void Resetlatitude() { latitudeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMapEntry")]
  public partial class GMapEntry : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Each instance holds a single key and value pair. Nothing in this class checks for duplicate
    /// keys across several entries.
    /// </summary>
    public GMapEntry() {}
    
    /// <summary>
    /// The key is required and has no coalescing getter, so a fresh entry returns null from key
    /// until it is set.
    /// </summary>
    private string _key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// The optional value uses the nullable presence pattern. A present empty value and an absent
    /// value both read as "".
    /// </summary>
    private string _value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string value {
      get { return _value ?? ""; }
      // Inside this setter, value means the incoming string argument. That argument, not the
      // property itself, is what gets stored.
      set { _value = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool valueSpecified {
      get { return _value != null; }
      // Here value means the bool passed to the flag, while this.value is the string property. On
      // an absent field, true stores "" and false clears any text.
      set { if (value == (_value == null)) _value = value ? this.value : null; }
    }
    private bool ShouldSerializevalue() { return valueSpecified; }
    private void Resetvalue() { valueSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMoney")]
  public partial class GMoney : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A fresh GMoney has amount 0.0 and no currency code.
    /// </summary>
    public GMoney() {}
    
    /// <summary>
    /// The amount is a non-nullable double marked required, so it is always present. An amount
    /// never set is written as 0.0.
    /// </summary>
    private double _amount;
    /// <summary>
    /// As a double, the amount carries binary floating-point rounding. No rounding or scaling is
    /// applied here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public double amount {
      get { return _amount; }
      set { _amount = value; }
    }
    /// <summary>
    /// The currency is an optional string. Nothing ties it to the amount or checks it against a
    /// list of codes.
    /// </summary>
    private string _currency_code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currency_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currency_code {
      get { return _currency_code ?? ""; }
      set { _currency_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool currency_codeSpecified {
      get { return _currency_code != null; }
      // Setting the flag to true on an absent currency stores "". Setting it to false removes the
      // currency from the serialized message.
      set { if (value == (_currency_code == null)) _currency_code = value ? this.currency_code : null; }
    }
    private bool ShouldSerializecurrency_code() { return currency_codeSpecified; }
    private void Resetcurrency_code() { currency_codeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GDiscount")]
  public partial class GDiscount : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor leaves id and name absent, amount null and percentage unset.
    /// </summary>
    public GDiscount() {}
    
    /// <summary>
    /// The id is optional here, unlike the required ids of GVideoChannel and GCartItem. An absent
    /// id reads as "".
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id {
      get { return _id ?? ""; }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified {
      get { return _id != null; }
      set { if (value == (_id == null)) _id = value ? this.id : null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

    /// <summary>
    /// The name is an optional display string under field 2 and follows the same presence pattern.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// A nested GMoney reference. Null means the amount is absent, which matches the
    /// DefaultValue(null) attribute. The field is written only when it holds an object.
    /// </summary>
    private GMoney _amount = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GMoney amount {
      get { return _amount; }
      set { _amount = value; }
    }
    /// <summary>
    /// Both a fixed amount and a percentage can be set at the same time, and nothing in this class
    /// chooses between them. Example: percentage 15 with an amount set sends both fields.
    /// </summary>
    private double? _percentage;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"percentage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public double percentage {
      get { return _percentage ?? default(double); }
      set { _percentage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool percentageSpecified {
      get { return _percentage != null; }
      // Setting the flag to true on an absent percentage stores 0.0, which is then serialized as
      // an explicit zero percent.
      set { if (value == (_percentage == null)) _percentage = value ? this.percentage : (double?)null; }
    }
    private bool ShouldSerializepercentage() { return percentageSpecified; }
    private void Resetpercentage() { percentageSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPromoCode")]
  public partial class GPromoCode : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor leaves code null, so it has to be assigned before the required field carries
    /// a value.
    /// </summary>
    public GPromoCode() {}
    
    /// <summary>
    /// The code is required and not coalesced. A fresh GPromoCode returns null from code.
    /// </summary>
    private string _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// The description is optional text under field 2 and reads as "" when absent.
    /// </summary>
    private string _description;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string description {
      get { return _description ?? ""; }
      set { _description = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descriptionSpecified {
      get { return _description != null; }
      set { if (value == (_description == null)) _description = value ? this.description : null; }
    }
    private bool ShouldSerializedescription() { return descriptionSpecified; }
    private void Resetdescription() { descriptionSpecified = false; }

    /// <summary>
    /// A nested GDiscount reference. Null means the promo carries no discount, and field 3 is then
    /// not written.
    /// </summary>
    private GDiscount _discount = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GDiscount discount {
      get { return _discount; }
      set { _discount = value; }
    }
    /// <summary>
    /// The expiry date is kept as an unparsed string. No date format is checked or converted here.
    /// </summary>
    private string _expiry_date;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"expiry_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string expiry_date {
      get { return _expiry_date ?? ""; }
      set { _expiry_date = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expiry_dateSpecified {
      get { return _expiry_date != null; }
      // Setting the flag to true on an absent expiry stores "". Setting it to false drops the
      // expiry from the message.
      set { if (value == (_expiry_date == null)) _expiry_date = value ? this.expiry_date : null; }
    }
    private bool ShouldSerializeexpiry_date() { return expiry_dateSpecified; }
    private void Resetexpiry_date() { expiry_dateSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A feature under test and the group this client was put in.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GFeatureInTest")]
  public partial class GFeatureInTest : global::ProtoBuf.IExtensible {
    public GFeatureInTest() {}
    
    /// <summary>
    /// The feature name is required and has no coalescing getter, so it reads as null until it is
    /// assigned.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// The group is optional. An absent group reads as "", the same as a group explicitly named "".
    /// </summary>
    private string _group;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string group {
      get { return _group ?? ""; }
      set { _group = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool groupSpecified {
      get { return _group != null; }
      set { if (value == (_group == null)) _group = value ? this.group : null; }
    }
    private bool ShouldSerializegroup() { return groupSpecified; }
    private void Resetgroup() { groupSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One navigation event: from source to destination, after think_duration_ms.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GLogNavigation")]
  public partial class GLogNavigation : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor leaves all six fields absent. The strings read as "" and think_duration_ms
    /// reads as 0.
    /// </summary>
    public GLogNavigation() {}
    
    /// <summary>
    /// The source of the move is free text under field 1, and it is not validated.
    /// </summary>
    private string _source;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string source {
      get { return _source ?? ""; }
      set { _source = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSpecified {
      get { return _source != null; }
      set { if (value == (_source == null)) _source = value ? this.source : null; }
    }
    private bool ShouldSerializesource() { return sourceSpecified; }
    private void Resetsource() { sourceSpecified = false; }

    /// <summary>
    /// The destination is free text under field 2. Nothing checks that it differs from source.
    /// </summary>
    private string _destination;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"destination", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string destination {
      get { return _destination ?? ""; }
      set { _destination = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool destinationSpecified {
      get { return _destination != null; }
      set { if (value == (_destination == null)) _destination = value ? this.destination : null; }
    }
    private bool ShouldSerializedestination() { return destinationSpecified; }
    private void Resetdestination() { destinationSpecified = false; }

    /// <summary>
    /// The backing field name avoids the keyword. The property below escapes it with @, while the
    /// wire name stays "event".
    /// </summary>
    private string _event;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string @event {
      get { return _event ?? ""; }
      set { _event = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eventSpecified {
      get { return _event != null; }
      // this.@event must keep the @ prefix here, because without it the keyword would not compile
      // as a member access.
      set { if (value == (_event == null)) _event = value ? this.@event : null; }
    }
    /// <summary>
    /// The ShouldSerialize and Reset names drop the @, so their suffix matches the member name that
    /// protobuf-net looks up.
    /// </summary>
    private bool ShouldSerializeevent() { return eventSpecified; }
    private void Resetevent() { eventSpecified = false; }

    /// <summary>
    /// The chosen option goes with event and has the same presence rules. Nothing requires event to
    /// be set when this field is set.
    /// </summary>
    private string _event_selected_option;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"event_selected_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string event_selected_option {
      get { return _event_selected_option ?? ""; }
      set { _event_selected_option = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool event_selected_optionSpecified {
      get { return _event_selected_option != null; }
      set { if (value == (_event_selected_option == null)) _event_selected_option = value ? this.event_selected_option : null; }
    }
    private bool ShouldSerializeevent_selected_option() { return event_selected_optionSpecified; }
    private void Resetevent_selected_option() { event_selected_optionSpecified = false; }

    /// <summary>
    /// The event time is kept as plain text, and no timestamp format is parsed or checked.
    /// </summary>
    private string _event_time;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"event_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string event_time {
      get { return _event_time ?? ""; }
      set { _event_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool event_timeSpecified {
      get { return _event_time != null; }
      set { if (value == (_event_time == null)) _event_time = value ? this.event_time : null; }
    }
    private bool ShouldSerializeevent_time() { return event_timeSpecified; }
    private void Resetevent_time() { event_timeSpecified = false; }

    /// <summary>
    /// A nullable long keeps an explicit 0 ms apart from a duration that was never recorded.
    /// </summary>
    private long? _think_duration_ms;
    /// <summary>
    /// Written as a plain varint. Example: 1500 needs 11 bits and so takes two bytes, while any
    /// negative duration would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"think_duration_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long think_duration_ms {
      get { return _think_duration_ms ?? default(long); }
      set { _think_duration_ms = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool think_duration_msSpecified {
      get { return _think_duration_ms != null; }
      // The cast to long? is needed for the null branch. Setting the flag to true on an absent
      // duration stores 0.
      set { if (value == (_think_duration_ms == null)) _think_duration_ms = value ? this.think_duration_ms : (long?)null; }
    }
    private bool ShouldSerializethink_duration_ms() { return think_duration_msSpecified; }
    private void Resetthink_duration_ms() { think_duration_msSpecified = false; }

    /// <summary>
    /// Unknown wire fields for a navigation event are kept here for round trips.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GItemType")]
  public partial class GItemType : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The class has no data fields of its own. It mainly scopes the nested Enum and serializes as
    /// an empty message, apart from any extension data.
    /// </summary>
    public GItemType() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Each member's wire number comes from its ProtoEnum Value (0 to 7). Reordering the C# members
    /// is harmless, but changing a Value would change what peers read. SONG is 0, so an unset
    /// item_type reads as SONG.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum {
      [global::ProtoBuf.ProtoEnum(Name=@"SONG", Value=0)]
      SONG = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"ALBUM", Value=1)]
      ALBUM = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"ARTIST", Value=2)]
      ARTIST = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL", Value=3)]
      CHANNEL = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE", Value=4)]
      KARAOKE = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_PACK", Value=5)]
      KARAOKE_PACK = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"CONCERT", Value=6)]
      CONCERT = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"VIDEO", Value=7)]
      VIDEO = 7
    }
  }

  /// <summary>
  /// Zero is the normal quality, so an unset field and NORMAL read the same.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GAudioQuality")]
  public partial class GAudioQuality : global::ProtoBuf.IExtensible {
    public GAudioQuality() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// The Value numbers 0 to 2 are the wire encoding, so they must not be renumbered.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum {
      [global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=0)]
      NORMAL = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"HIGH", Value=1)]
      HIGH = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"ULTRA", Value=2)]
      ULTRA = 2
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GVideoQuality")]
  public partial class GVideoQuality : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A holder for the nested quality Enum. Like the other enum wrappers, it carries no data of
    /// its own.
    /// </summary>
    public GVideoQuality() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// VIDEO_QUALITY_AUTO is 0, so any nullable field of this type that was never set reads as
    /// AUTO.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum {
      [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_QUALITY_AUTO", Value=0)]
      VIDEO_QUALITY_AUTO = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"SD", Value=1)]
      SD = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"HD", Value=2)]
      HD = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"FHD", Value=3)]
      FHD = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"UHD", Value=4)]
      UHD = 4
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GVideoType")]
  public partial class GVideoType : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A holder type for the nested OD and LIVE enum.
    /// </summary>
    public GVideoType() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// OD is 0, so an unset field of this type reads as OD rather than LIVE.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum {
      [global::ProtoBuf.ProtoEnum(Name=@"OD", Value=0)]
      OD = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"LIVE", Value=1)]
      LIVE = 1
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GRecommendationType")]
  public partial class GRecommendationType : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A holder type for the recommendation kind enum.
    /// </summary>
    public GRecommendationType() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// The channel recommendations member has value 0 and is what an unset field reads as.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum {
      [global::ProtoBuf.ProtoEnum(Name=@"RECOMMENDED_CHANNELS_FOR_USER", Value=0)]
      RECOMMENDED_CHANNELS_FOR_USER = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"RECOMMENDED_SONGS_FOR_USER", Value=1)]
      RECOMMENDED_SONGS_FOR_USER = 1
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCustomDimension")]
  public partial class GCustomDimension : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A holder type for the dimension enum. It has no fields.
    /// </summary>
    public GCustomDimension() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// STANDARD is 0 and serves as the default for any unset field of this type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum {
      [global::ProtoBuf.ProtoEnum(Name=@"STANDARD", Value=0)]
      STANDARD = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"DOUBLE_WIDTH", Value=1)]
      DOUBLE_WIDTH = 1
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GVideoChannel")]
  public partial class GVideoChannel : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor leaves id null and name absent. The image list already exists and is empty.
    /// </summary>
    public GVideoChannel() {}
    
    /// <summary>
    /// The id is required and not coalesced, so a fresh GVideoChannel returns null from id.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The channel name is optional and reads as "" when absent.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// Readonly and created inline, so the list is never null. Callers add or clear items, but they
    /// cannot replace the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GImage> _image = new global::System.Collections.Generic.List<GImage>();
    /// <summary>
    /// A repeated field with no setter. Each GImage is written as its own field-3 entry, an empty
    /// list writes nothing, and deserializing into an existing object appends to the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GImage> image {
      get { return _image; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GLyricsData")]
  public partial class GLyricsData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor leaves song_id null and the two optional fields absent.
    /// </summary>
    public GLyricsData() {}
    
    /// <summary>
    /// The song id is required and not coalesced, so it reads as null until it is assigned.
    /// </summary>
    private string _song_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"song_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string song_id {
      get { return _song_id; }
      set { _song_id = value; }
    }
    /// <summary>
    /// The lyrics text is optional. An absent text and an empty text both read as "".
    /// </summary>
    private string _lyrics;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lyrics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lyrics {
      get { return _lyrics ?? ""; }
      set { _lyrics = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lyricsSpecified {
      get { return _lyrics != null; }
      set { if (value == (_lyrics == null)) _lyrics = value ? this.lyrics : null; }
    }
    private bool ShouldSerializelyrics() { return lyricsSpecified; }
    private void Resetlyrics() { lyricsSpecified = false; }

    /// <summary>
    /// Because of the nullable bool, an explicit false differs from an unknown flag on the wire.
    /// The getter below returns false in both cases.
    /// </summary>
    private bool? _is_synchronized;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_synchronized", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_synchronized {
      get { return _is_synchronized ?? default(bool); }
      set { _is_synchronized = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_synchronizedSpecified {
      get { return _is_synchronized != null; }
      // Setting the flag to true on an absent field stores false. Setting it to false removes the
      // flag from the message.
      set { if (value == (_is_synchronized == null)) _is_synchronized = value ? this.is_synchronized : (bool?)null; }
    }
    private bool ShouldSerializeis_synchronized() { return is_synchronizedSpecified; }
    private void Resetis_synchronized() { is_synchronizedSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCartItem")]
  public partial class GCartItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor leaves id null, item_type and name absent, and price null.
    /// </summary>
    public GCartItem() {}
    
    /// <summary>
    /// The cart item id is required and not coalesced, so it reads as null on a fresh object.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Example: a fresh GCartItem returns SONG from item_type, the enum's zero member, while
    /// item_typeSpecified is false and field 2 is not written.
    /// </summary>
    private GItemType.Enum? _item_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GItemType.Enum item_type {
      get { return _item_type ?? default(GItemType.Enum); }
      set { _item_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool item_typeSpecified {
      get { return _item_type != null; }
      // Setting the flag to true on an absent type stores SONG explicitly, and field 2 is then
      // written.
      set { if (value == (_item_type == null)) _item_type = value ? this.item_type : (GItemType.Enum?)null; }
    }
    private bool ShouldSerializeitem_type() { return item_typeSpecified; }
    private void Resetitem_type() { item_typeSpecified = false; }

    /// <summary>
    /// The item name is optional text under field 3.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// The nested price is null when absent and is written only when set. Once set, its own amount
    /// is always present.
    /// </summary>
    private GMoney _price = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GMoney price {
      get { return _price; }
      set { _price = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GLibraryItem")]
  public partial class GLibraryItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor leaves id null and the other three fields absent.
    /// </summary>
    public GLibraryItem() {}
    
    /// <summary>
    /// The library item id is required and not coalesced, so it reads as null until it is assigned.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// As in GCartItem, an unset item_type reads as SONG. Use item_typeSpecified to tell an unset
    /// type from an explicit SONG.
    /// </summary>
    private GItemType.Enum? _item_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GItemType.Enum item_type {
      get { return _item_type ?? default(GItemType.Enum); }
      set { _item_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool item_typeSpecified {
      get { return _item_type != null; }
      set { if (value == (_item_type == null)) _item_type = value ? this.item_type : (GItemType.Enum?)null; }
    }
    private bool ShouldSerializeitem_type() { return item_typeSpecified; }
    private void Resetitem_type() { item_typeSpecified = false; }

    /// <summary>
    /// The nested karaoke reference defaults to null. Field 3 is written only when an object is
    /// assigned, and nothing checks it against item_type.
    /// </summary>
    private GKaraoke _karaoke = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"karaoke", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GKaraoke karaoke {
      get { return _karaoke; }
      set { _karaoke = value; }
    }
    /// <summary>
    /// The date added is an unparsed string that follows the usual presence pattern.
    /// </summary>
    private string _date_added;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"date_added", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string date_added {
      get { return _date_added ?? ""; }
      set { _date_added = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool date_addedSpecified {
      get { return _date_added != null; }
      set { if (value == (_date_added == null)) _date_added = value ? this.date_added : null; }
    }
    private bool ShouldSerializedate_added() { return date_addedSpecified; }
    private void Resetdate_added() { date_addedSpecified = false; }

    /// <summary>
    /// Unknown wire fields for a library item are kept here so they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

// Operators (providers) and their offers.
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GOperator")]
  public partial class GOperator : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Parameterless constructor that protobuf-net uses to create the object before reading members
    /// from the stream. It sets nothing, so each optional scalar starts out absent and each list
    /// starts out empty.
    /// </summary>
    public GOperator() {}
    
    /// <summary>
    /// Unlike the optional fields below, id has no nullable-tracking pair, so nothing separates
    /// "never set" from "set to null" on the object itself.
    /// </summary>
    private string _id;
    /// <summary>
    /// The numbers given to ProtoMember are the wire tags that identify each field in the binary
    /// form, not positions. Changing or reusing one stops data written under the old number from
    /// being read back into the same property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// A null backing field means "not present". The getter hides that by returning "", so callers
    /// must read nameSpecified to tell an absent name from an empty one.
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
      // The assignment runs only when the requested state differs from the current one. Setting
      // true on a null field stores the getter's "" so the field becomes present. Setting false on
      // a present field nulls it. Setting true when a value is already present leaves that value
      // alone.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    /// <summary>
    /// ShouldSerializeX and ResetX follow a naming convention that protobuf-net and
    /// System.ComponentModel find by reflection. They let only present fields be written, and make
    /// a reset mark the field absent rather than store a default.
    /// </summary>
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// The value is nullable so that a sent 0 can be kept apart from a field that was never sent.
    /// The public getter reports both as 0.
    /// </summary>
    private int? _genre_count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"genre_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int genre_count {
      // Reads 0 when absent. Check genre_countSpecified before treating 0 as a real count.
      get { return _genre_count ?? default(int); }
      set { _genre_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genre_countSpecified {
      get { return _genre_count != null; }
      // Example: on a fresh object, genre_countSpecified = true stores 0, and the field is now
      // written as 0. After genre_count = 5, setting the flag to false nulls the field, so
      // genre_count reads 0 again and nothing is written.
      set { if (value == (_genre_count == null)) _genre_count = value ? this.genre_count : (int?)null; }
    }
    private bool ShouldSerializegenre_count() { return genre_countSpecified; }
    private void Resetgenre_count() { genre_countSpecified = false; }

    /// <summary>
    /// Same absent-versus-zero handling as genre_count. TwosComplement writes the int as a plain
    /// varint, so a negative value takes ten bytes on the wire.
    /// </summary>
    private int? _channel_count;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"channel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int channel_count {
      get { return _channel_count ?? default(int); }
      set { _channel_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channel_countSpecified {
      get { return _channel_count != null; }
      set { if (value == (_channel_count == null)) _channel_count = value ? this.channel_count : (int?)null; }
    }
    private bool ShouldSerializechannel_count() { return channel_countSpecified; }
    private void Resetchannel_count() { channel_countSpecified = false; }

    /// <summary>
    /// Stored exactly as assigned, with no parsing or validation here. Absent reads as "".
    /// </summary>
    private string _login_url_with_redirect;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"login_url_with_redirect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string login_url_with_redirect {
      get { return _login_url_with_redirect ?? ""; }
      set { _login_url_with_redirect = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool login_url_with_redirectSpecified {
      get { return _login_url_with_redirect != null; }
      set { if (value == (_login_url_with_redirect == null)) _login_url_with_redirect = value ? this.login_url_with_redirect : null; }
    }
    private bool ShouldSerializelogin_url_with_redirect() { return login_url_with_redirectSpecified; }
    private void Resetlogin_url_with_redirect() { login_url_with_redirectSpecified = false; }

    /// <summary>
    /// Independent of login_url_with_redirect: either can be present without the other, because
    /// each has its own null check.
    /// </summary>
    private string _login_redirect_token_param_name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"login_redirect_token_param_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string login_redirect_token_param_name {
      get { return _login_redirect_token_param_name ?? ""; }
      set { _login_redirect_token_param_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool login_redirect_token_param_nameSpecified {
      get { return _login_redirect_token_param_name != null; }
      set { if (value == (_login_redirect_token_param_name == null)) _login_redirect_token_param_name = value ? this.login_redirect_token_param_name : null; }
    }
    private bool ShouldSerializelogin_redirect_token_param_name() { return login_redirect_token_param_nameSpecified; }
    private void Resetlogin_redirect_token_param_name() { login_redirect_token_param_nameSpecified = false; }

    /// <summary>
    /// Repeated field held in a readonly list with no setter. Deserialization and callers add to
    /// this same instance instead of replacing it, and an empty list writes no entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GImage> _logo = new global::System.Collections.Generic.List<GImage>();
    [global::ProtoBuf.ProtoMember(7, Name=@"logo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GImage> logo {
      get { return _logo; }
    }

    /// <summary>
    /// Same repeated pattern as logo, under its own tag. Entries keep their list order when
    /// written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GImage> _operator_backgrounds = new global::System.Collections.Generic.List<GImage>();
    [global::ProtoBuf.ProtoMember(8, Name=@"operator_backgrounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GImage> operator_backgrounds {
      get { return _operator_backgrounds; }
    }

    /// <summary>
    /// Each entry is a GPreauthorizedOfferImageWithDetails, declared below, whose three members may
    /// each be null independently.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GPreauthorizedOfferImageWithDetails> _pre_authorized_offers_with_details = new global::System.Collections.Generic.List<GPreauthorizedOfferImageWithDetails>();
    [global::ProtoBuf.ProtoMember(9, Name=@"pre_authorized_offers_with_details", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GPreauthorizedOfferImageWithDetails> pre_authorized_offers_with_details {
      get { return _pre_authorized_offers_with_details; }
    }

    /// <summary>
    /// With bool? there are three states. An explicit false is present and written, while null is
    /// absent. Both read as false through service_available.
    /// </summary>
    private bool? _service_available;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"service_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool service_available {
      get { return _service_available ?? default(bool); }
      set { _service_available = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool service_availableSpecified {
      get { return _service_available != null; }
      set { if (value == (_service_available == null)) _service_available = value ? this.service_available : (bool?)null; }
    }
    private bool ShouldSerializeservice_available() { return service_availableSpecified; }
    private void Resetservice_available() { service_availableSpecified = false; }

    /// <summary>
    /// Held as text, not as a date type. No format is checked or converted in this class, so
    /// whatever string arrives is passed on unchanged.
    /// </summary>
    private string _service_start_date;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"service_start_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string service_start_date {
      get { return _service_start_date ?? ""; }
      set { _service_start_date = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool service_start_dateSpecified {
      get { return _service_start_date != null; }
      set { if (value == (_service_start_date == null)) _service_start_date = value ? this.service_start_date : null; }
    }
    private bool ShouldSerializeservice_start_date() { return service_start_dateSpecified; }
    private void Resetservice_start_date() { service_start_dateSpecified = false; }

    /// <summary>
    /// Same three-state handling as service_available. Read visibleSpecified to tell "sent as
    /// false" from "not sent".
    /// </summary>
    private bool? _visible;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"visible", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool visible {
      get { return _visible ?? default(bool); }
      set { _visible = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool visibleSpecified {
      get { return _visible != null; }
      set { if (value == (_visible == null)) _visible = value ? this.visible : (bool?)null; }
    }
    private bool ShouldSerializevisible() { return visibleSpecified; }
    private void Resetvisible() { visibleSpecified = false; }

    /// <summary>
    /// Repeated string field. Duplicates and ordering are kept exactly as they were added or
    /// received.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _language = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(13, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> language {
      get { return _language; }
    }

    /// <summary>
    /// Enum values are written as varints of their numeric values because of TwosComplement, so the
    /// wire data depends on the numbers assigned in GLoginMode.Enum, not on the member names.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GLoginMode.Enum> _login_mode = new global::System.Collections.Generic.List<GLoginMode.Enum>();
    [global::ProtoBuf.ProtoMember(14, Name=@"login_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GLoginMode.Enum> login_mode {
      get { return _login_mode; }
    }

    /// <summary>
    /// Follows the same nullable bool pattern as service_available, with its own Specified,
    /// ShouldSerialize and Reset members.
    /// </summary>
    private bool? _is_stingray_operator;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"is_stingray_operator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_stingray_operator {
      get { return _is_stingray_operator ?? default(bool); }
      set { _is_stingray_operator = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_stingray_operatorSpecified {
      get { return _is_stingray_operator != null; }
      set { if (value == (_is_stingray_operator == null)) _is_stingray_operator = value ? this.is_stingray_operator : (bool?)null; }
    }
    private bool ShouldSerializeis_stingray_operator() { return is_stingray_operatorSpecified; }
    private void Resetis_stingray_operator() { is_stingray_operatorSpecified = false; }

    private bool? _stingray_account_needed;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"stingray_account_needed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool stingray_account_needed {
      get { return _stingray_account_needed ?? default(bool); }
      set { _stingray_account_needed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stingray_account_neededSpecified {
      get { return _stingray_account_needed != null; }
      set { if (value == (_stingray_account_needed == null)) _stingray_account_needed = value ? this.stingray_account_needed : (bool?)null; }
    }
    private bool ShouldSerializestingray_account_needed() { return stingray_account_neededSpecified; }
    private void Resetstingray_account_needed() { stingray_account_neededSpecified = false; }

    /// <summary>
    /// Absent reads as "". Setting this property to null through its setter marks it absent again.
    /// </summary>
    private string _watermark_authentication_message;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"watermark_authentication_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string watermark_authentication_message {
      get { return _watermark_authentication_message ?? ""; }
      set { _watermark_authentication_message = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool watermark_authentication_messageSpecified {
      get { return _watermark_authentication_message != null; }
      set { if (value == (_watermark_authentication_message == null)) _watermark_authentication_message = value ? this.watermark_authentication_message : null; }
    }
    private bool ShouldSerializewatermark_authentication_message() { return watermark_authentication_messageSpecified; }
    private void Resetwatermark_authentication_message() { watermark_authentication_messageSpecified = false; }

    private bool? _has_select_other_provider_button;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"has_select_other_provider_button", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool has_select_other_provider_button {
      get { return _has_select_other_provider_button ?? default(bool); }
      set { _has_select_other_provider_button = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool has_select_other_provider_buttonSpecified {
      get { return _has_select_other_provider_button != null; }
      set { if (value == (_has_select_other_provider_button == null)) _has_select_other_provider_button = value ? this.has_select_other_provider_button : (bool?)null; }
    }
    private bool ShouldSerializehas_select_other_provider_button() { return has_select_other_provider_buttonSpecified; }
    private void Resethas_select_other_provider_button() { has_select_other_provider_buttonSpecified = false; }

    /// <summary>
    /// Embedded message kept as a plain reference, so null itself means absent and no Specified
    /// pair is needed. The getter hands back the stored object, not a copy.
    /// </summary>
    private GSplashScreen _splash_screen = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"splash_screen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GSplashScreen splash_screen {
      get { return _splash_screen; }
      set { _splash_screen = value; }
    }
    /// <summary>
    /// Last optional scalar. Like the other bools, it reads false both when absent and when
    /// explicitly sent as false.
    /// </summary>
    private bool? _authorize_later_enabled;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"authorize_later_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool authorize_later_enabled {
      get { return _authorize_later_enabled ?? default(bool); }
      set { _authorize_later_enabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool authorize_later_enabledSpecified {
      get { return _authorize_later_enabled != null; }
      set { if (value == (_authorize_later_enabled == null)) _authorize_later_enabled = value ? this.authorize_later_enabled : (bool?)null; }
    }
    private bool ShouldSerializeauthorize_later_enabled() { return authorize_later_enabledSpecified; }
    private void Resetauthorize_later_enabled() { authorize_later_enabledSpecified = false; }

    /// <summary>
    /// Holds data under tags this class does not declare, so unknown fields read from a stream can
    /// be written out again instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation that delegates to protobuf-net. It creates the extension
    /// store on first need when createIfMissing is true and returns the shared instance after that.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPreauthorizedOfferImageWithDetails")]
  public partial class GPreauthorizedOfferImageWithDetails : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Parameterless constructor for deserialization. All three members start null.
    /// </summary>
    public GPreauthorizedOfferImageWithDetails() {}
    
    /// <summary>
    /// Nested message. It has no default, so null means absent and is what a caller gets when the
    /// stream did not contain tag 1.
    /// </summary>
    private GImage _image = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GImage image {
      get { return _image; }
      set { _image = value; }
    }
    /// <summary>
    /// Optional button description, independent of image and button_no, so a message may carry any
    /// combination of the three.
    /// </summary>
    private GButtonProperties _button_yes = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"button_yes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GButtonProperties button_yes {
      get { return _button_yes; }
      set { _button_yes = value; }
    }
    /// <summary>
    /// Mirrors button_yes under tag 3. Absent stays null rather than getting an empty
    /// GButtonProperties.
    /// </summary>
    private GButtonProperties _button_no = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"button_no", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GButtonProperties button_no {
      get { return _button_no; }
      set { _button_no = value; }
    }
    /// <summary>
    /// Same unknown-field store as in GOperator, kept per instance so each offer entry round-trips
    /// its own extra tags.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

/*
 * Defines protobuf-net message contracts for a karaoke API: a play response, a latest-firmware
 * request and response, and a mobile home-sections request and response with a showcase and its
 * nested item type. Each class only holds data, which protobuf-net fills and writes by the tag
 * numbers in its ProtoMember attributes, not by declaration order. Optional scalar and string
 * fields keep a nullable backing field so that a field set to its default can be told apart from
 * one that is absent. A Specified property plus ShouldSerialize and Reset methods expose that
 * presence to the serializer and to XML and designer tooling. Repeated fields are read-only lists
 * that callers fill in place, and every class keeps an extension object so that fields it does not
 * declare survive a read and write round trip.
 */
namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// All ten fields are optional; tags 1 through 10 are their identity on the wire, so renumbering
  /// or reusing a tag breaks compatibility with peers that already use these numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokePlayResponse")]
  public class KaraokePlayResponse : global::ProtoBuf.IExtensible
  {
    public KaraokePlayResponse() {}
    
    /// <summary>
    /// Null means the field was absent on the wire or never set; the public getter hides that by
    /// returning false, so only is_sampleSpecified tells an explicit false from absence.
    /// </summary>
    private bool? _is_sample;
    private GKaraokeThemeType.Enum? _theme;
    private GKaraokeMixType.Enum? _mix_type;
    private string _requested_karaoke_id;
    private GKaraokeThemeType.Enum? _requested_theme;
    private GKaraokeMixType.Enum? _requested_mix_type;
    private GAssetAccess.Enum? _asset_access;
    /// <summary>
    /// Storage for unknown fields, created on demand by GetExtensionObject below; it stays null
    /// until the serializer or a caller asks for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// A message-typed field has no Specified flag: null itself means absent, and
    /// DefaultValue(null) marks null as the default so nothing is written for it.
    /// </summary>
    private GMimeTypeLink _play_link = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"play_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GMimeTypeLink play_link
    {
      get { return _play_link; }
      set { _play_link = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_sample", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_sample
    {
      // Returns false when the field is unset, so a read never throws but also never shows whether
      // the field is present.
      get { return _is_sample ?? default(bool); }
      // Any assignment, even false, marks the field as present, so it will be serialized.
      set { _is_sample = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_sampleSpecified
    {
      get { return _is_sample != null; }
      // Acts only when the requested state differs from the current one. Example: the field is
      // null and is set to true; true == (null == null) holds, so _is_sample becomes
      // this.is_sample, which is false, and the field is now sent as false. The field holds true
      // and is set to false; false == false holds, so it is cleared to null. Setting true on a
      // field that already holds true changes nothing and keeps the stored value.
      set { if (value == (_is_sample == null)) _is_sample = value ? this.is_sample : (bool?)null; }
    }
    /// <summary>
    /// Found by name through the ShouldSerialize convention that protobuf-net and
    /// System.ComponentModel use; returning false leaves the field out of the output.
    /// </summary>
    private bool ShouldSerializeis_sample() { return is_sampleSpecified; }
    /// <summary>
    /// Counterpart under the Reset naming convention: it returns the field to absent through the
    /// Specified setter.
    /// </summary>
    private void Resetis_sample() { is_sampleSpecified = false; }

    /// <summary>
    /// TwosComplement writes the enum as a plain varint of its numeric value; changing the format
    /// changes the bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"theme", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GKaraokeThemeType.Enum theme
    {
      // An unset field yields the enum's zero value, which looks the same as an explicit zero;
      // check themeSpecified to tell them apart.
      get { return _theme ?? default(GKaraokeThemeType.Enum); }
      set { _theme = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool themeSpecified
    {
      get { return _theme != null; }
      // Follows the same rule as is_sampleSpecified: turning it on for an unset field stores the
      // zero enum value as present.
      set { if (value == (_theme == null)) _theme = value ? this.theme : (GKaraokeThemeType.Enum?)null; }
    }
    private bool ShouldSerializetheme() { return themeSpecified; }
    private void Resettheme() { themeSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mix_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GKaraokeMixType.Enum mix_type
    {
      get { return _mix_type ?? default(GKaraokeMixType.Enum); }
      set { _mix_type = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mix_typeSpecified
    {
      get { return _mix_type != null; }
      set { if (value == (_mix_type == null)) _mix_type = value ? this.mix_type : (GKaraokeMixType.Enum?)null; }
    }
    private bool ShouldSerializemix_type() { return mix_typeSpecified; }
    private void Resetmix_type() { mix_typeSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"requested_karaoke_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string requested_karaoke_id
    {
      // Null is reported as an empty string, but the backing field stays null, so the field
      // remains absent until some value, including "", is assigned.
      get { return _requested_karaoke_id ?? ""; }
      set { _requested_karaoke_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool requested_karaoke_idSpecified
    {
      get { return _requested_karaoke_id != null; }
      // Setting true on an unset id stores "", so an empty string is sent; setting false drops the
      // id.
      set { if (value == (_requested_karaoke_id == null)) _requested_karaoke_id = value ? this.requested_karaoke_id : null; }
    }
    private bool ShouldSerializerequested_karaoke_id() { return requested_karaoke_idSpecified; }
    private void Resetrequested_karaoke_id() { requested_karaoke_idSpecified = false; }

    /// <summary>
    /// The requested_* fields have the same shape as theme and mix_type but their own tags, 6 and
    /// 7, so the two sets are stored and serialized independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"requested_theme", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GKaraokeThemeType.Enum requested_theme
    {
      get { return _requested_theme ?? default(GKaraokeThemeType.Enum); }
      set { _requested_theme = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool requested_themeSpecified
    {
      get { return _requested_theme != null; }
      set { if (value == (_requested_theme == null)) _requested_theme = value ? this.requested_theme : (GKaraokeThemeType.Enum?)null; }
    }
    private bool ShouldSerializerequested_theme() { return requested_themeSpecified; }
    private void Resetrequested_theme() { requested_themeSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"requested_mix_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GKaraokeMixType.Enum requested_mix_type
    {
      get { return _requested_mix_type ?? default(GKaraokeMixType.Enum); }
      set { _requested_mix_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool requested_mix_typeSpecified
    {
      get { return _requested_mix_type != null; }
      set { if (value == (_requested_mix_type == null)) _requested_mix_type = value ? this.requested_mix_type : (GKaraokeMixType.Enum?)null; }
    }
    private bool ShouldSerializerequested_mix_type() { return requested_mix_typeSpecified; }
    private void Resetrequested_mix_type() { requested_mix_typeSpecified = false; }

    /// <summary>
    /// A repeated field, readonly and without a setter: deserialization appends to this same
    /// instance, so callers add or clear items rather than replace the list. An empty list writes
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GKaraokeThemeType.Enum> _available_theme = new global::System.Collections.Generic.List<GKaraokeThemeType.Enum>();
    [global::ProtoBuf.ProtoMember(8, Name=@"available_theme", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GKaraokeThemeType.Enum> available_theme
    {
      get { return _available_theme; }
    }
    /// <summary>
    /// Follows the same in-place rule as available_theme and is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GKaraokeMixType.Enum> _available_mix = new global::System.Collections.Generic.List<GKaraokeMixType.Enum>();
    [global::ProtoBuf.ProtoMember(9, Name=@"available_mix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GKaraokeMixType.Enum> available_mix
    {
      get { return _available_mix; }
    }
  
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"asset_access", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GAssetAccess.Enum asset_access
    {
      get { return _asset_access ?? default(GAssetAccess.Enum); }
      set { _asset_access = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool asset_accessSpecified
    {
      get { return _asset_access != null; }
      // Follows the same toggle rule as the other Specified setters, storing the zero enum value
      // when turned on for an unset field.
      set { if (value == (_asset_access == null)) _asset_access = value ? this.asset_access : (GAssetAccess.Enum?)null; }
    }
    private bool ShouldSerializeasset_access() { return asset_accessSpecified; }
    private void Resetasset_access() { asset_accessSpecified = false; }

    /// <summary>
    /// Explicit IExtensible implementation: protobuf-net's Extensible helper creates the store in
    /// extensionObject when createIfMissing is true, and otherwise returns whatever is already
    /// there.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both fields are required, so neither has a nullable wrapper, an empty-string getter or a
  /// Specified flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetLatestFirmwareRequest")]
  public class KaraokeGetLatestFirmwareRequest : global::ProtoBuf.IExtensible
  {
    public KaraokeGetLatestFirmwareRequest() {}
    
    private string _session_token;
    private string _firmware_id;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      // Returns the raw field, so it is null until assigned, unlike the optional strings in the
      // other messages.
      get { return _session_token; }
      set { _session_token = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"firmware_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string firmware_id
    {
      get { return _firmware_id; }
      set { _firmware_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds three optional strings with presence flags plus an optional link message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetLatestFirmwareResponse")]
  public class KaraokeGetLatestFirmwareResponse : global::ProtoBuf.IExtensible
  {
    public KaraokeGetLatestFirmwareResponse() {}
    
    private string _model_name;
    private string _model_image_url;
    private string _latest_firmware_id;
    private global::ProtoBuf.IExtension extensionObject;
    private GMimeTypeLink _download_link = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"model_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string model_name
    {
      // Reads as "" when absent; use model_nameSpecified to tell absence from an empty name.
      get { return _model_name ?? ""; }
      set { _model_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool model_nameSpecified
    {
      get { return _model_name != null; }
      set { if (value == (_model_name == null)) _model_name = value ? this.model_name : null; }
    }
    private bool ShouldSerializemodel_name() { return model_nameSpecified; }
    private void Resetmodel_name() { model_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"model_image_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string model_image_url
    {
      get { return _model_image_url ?? ""; }
      set { _model_image_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool model_image_urlSpecified
    {
      get { return _model_image_url != null; }
      set { if (value == (_model_image_url == null)) _model_image_url = value ? this.model_image_url : null; }
    }
    private bool ShouldSerializemodel_image_url() { return model_image_urlSpecified; }
    private void Resetmodel_image_url() { model_image_urlSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"latest_firmware_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string latest_firmware_id
    {
      get { return _latest_firmware_id ?? ""; }
      set { _latest_firmware_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool latest_firmware_idSpecified
    {
      get { return _latest_firmware_id != null; }
      set { if (value == (_latest_firmware_id == null)) _latest_firmware_id = value ? this.latest_firmware_id : null; }
    }
    private bool ShouldSerializelatest_firmware_id() { return latest_firmware_idSpecified; }
    private void Resetlatest_firmware_id() { latest_firmware_idSpecified = false; }

    /// <summary>
    /// Carries tag 4 even though its backing field is declared last; the tags alone set the field
    /// identity on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"download_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GMimeTypeLink download_link
    {
      get { return _download_link; }
      set { _download_link = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a required token and a repeated list of enum options.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeMobileGetHomeSectionsRequest")]
  public class KaraokeMobileGetHomeSectionsRequest : global::ProtoBuf.IExtensible
  {
    public KaraokeMobileGetHomeSectionsRequest() {}
    
    private string _session_token;
    /// <summary>
    /// Created with the instance and never reassigned, so data_option is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// Each element is written as a varint of its numeric value; duplicates stay in the list in the
    /// order they were added.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds one optional showcase and a repeated list of sections, under tags 1 and 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeMobileGetHomeSectionsResponse")]
  public class KaraokeMobileGetHomeSectionsResponse : global::ProtoBuf.IExtensible
  {
    public KaraokeMobileGetHomeSectionsResponse() {}
    
    private readonly global::System.Collections.Generic.List<GKaraokeMobileHomeSection> _section = new global::System.Collections.Generic.List<GKaraokeMobileHomeSection>();
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Null means no showcase was sent or set.
    /// </summary>
    private GKaraokeMobileHomeShowcase _showcase = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"showcase", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GKaraokeMobileHomeShowcase showcase
    {
      get { return _showcase; }
      set { _showcase = value; }
    }
    /// <summary>
    /// Sections are written in list order and appended in wire order when read back.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"section", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GKaraokeMobileHomeSection> section
    {
      get { return _section; }
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds an optional title and a repeated list of the nested Item messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraokeMobileHomeShowcase")]
  public class GKaraokeMobileHomeShowcase : global::ProtoBuf.IExtensible
  {
    public GKaraokeMobileHomeShowcase() {}
    
    private string _title;
    /// <summary>
    /// The element type is the nested Item class, which is a separate contract named "Item".
    /// </summary>
    private readonly global::System.Collections.Generic.List<GKaraokeMobileHomeShowcase.Item> _item = new global::System.Collections.Generic.List<GKaraokeMobileHomeShowcase.Item>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
      set { if (value == (_title == null)) _title = value ? this.title : null; }
    }
    private bool ShouldSerializetitle() { return titleSpecified; }
    private void Resettitle() { titleSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GKaraokeMobileHomeShowcase.Item> item
    {
      get { return _item; }
    }

    /// <summary>
    /// Declared after the members here, unlike in the other classes; where it is declared has no
    /// effect on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Wraps one optional message-typed field and keeps its own extension store, separate from that
    /// of the enclosing showcase.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Item")]
    public class Item : global::ProtoBuf.IExtensible
    {
      public Item() {}
      
      private GKaraoke _karaoke = null;
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// A null karaoke means the item carries no karaoke entry on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"karaoke", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GKaraoke karaoke
      {
        get { return _karaoke; }
        set { _karaoke = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  }

}

// Home page structure, its sections and the carousel.
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPageStructureRequest")]
  public partial class GetPageStructureRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor sets nothing, so session_token and page_id read back as null until they are
    /// assigned, and data_option starts as an empty list.
    /// </summary>
    public GetPageStructureRequest() {}
    
    /// <summary>
    /// Backing field for wire field 1, marked required. The property returns it unchanged, so an
    /// unassigned token reads as null. The optional strings later in this file read as an empty
    /// string instead.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// Wire field 2, required, with the same raw null-in, null-out property as session_token.
    /// </summary>
    private string _page_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"page_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string page_id {
      get { return _page_id; }
      set { _page_id = value; }
    }
    /// <summary>
    /// The list is created with the object and never replaced, so the property has no setter.
    /// Callers add or clear entries in place, and a deserializer fills this same instance. An empty
    /// list adds nothing to the message. TwosComplement writes each enum value as a plain varint of
    /// its integer value rather than zigzag-encoding it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    /// <summary>
    /// Null until protobuf-net asks for it with createIfMissing set to true. It holds wire fields
    /// this contract does not declare, so they can survive a read followed by a write of the same
    /// object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation that passes the field by ref to
    /// Extensible.GetExtensionObject. That helper allocates the store on first demand and keeps it
    /// in extensionObject, so later calls reuse it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSection")]
  public partial class GSection : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Every optional member starts with a null backing field, so every Specified property reads
    /// false and none of those members would be written until assigned.
    /// </summary>
    public GSection() {}
    
    /// <summary>
    /// Wire field 1, required. It has no fallback, so it reads null until set.
    /// </summary>
    private string _section_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"section_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string section_id {
      get { return _section_id; }
      set { _section_id = value; }
    }
    /// <summary>
    /// Null means the label is absent from the message. The getter maps null to "", which matches
    /// the DefaultValue("") attribute.
    /// </summary>
    private string _label;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string label {
      get { return _label ?? ""; }
      set { _label = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool labelSpecified {
      get { return _label != null; }
      // The guard acts only when the requested state differs from the current one. With _label
      // null and value true, _label becomes this.label, which is "". With _label "x" and value
      // false, _label becomes null. Setting true on a label that is already set leaves it
      // unchanged.
      set { if (value == (_label == null)) _label = value ? this.label : null; }
    }
    /// <summary>
    /// protobuf-net and the component model look for ShouldSerialize and Reset methods by name.
    /// This one writes field 2 only when labelSpecified is true, including when the label was
    /// explicitly set to "".
    /// </summary>
    private bool ShouldSerializelabel() { return labelSpecified; }
    /// <summary>
    /// Returns the label to the absent state by way of the Specified setter, so the next read gives
    /// "" and serialization skips field 2.
    /// </summary>
    private void Resetlabel() { labelSpecified = false; }

    /// <summary>
    /// Wire field 3. It uses the same null-means-absent pattern as label, including the Specified,
    /// ShouldSerialize and Reset members that follow.
    /// </summary>
    private string _url_link;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"url_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string url_link {
      get { return _url_link ?? ""; }
      set { _url_link = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool url_linkSpecified {
      get { return _url_link != null; }
      set { if (value == (_url_link == null)) _url_link = value ? this.url_link : null; }
    }
    private bool ShouldSerializeurl_link() { return url_linkSpecified; }
    private void Reseturl_link() { url_linkSpecified = false; }

    /// <summary>
    /// HERO_BANNER_ITEM, CHANNEL_ITEM or LINK_ITEM.
    /// </summary>
    private string _item_type;
    /// <summary>
    /// Wire field 4. The property accepts any string; nothing in this class checks it against the
    /// names in the summary. An unset value reads as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string item_type {
      get { return _item_type ?? ""; }
      set { _item_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool item_typeSpecified {
      get { return _item_type != null; }
      set { if (value == (_item_type == null)) _item_type = value ? this.item_type : null; }
    }
    private bool ShouldSerializeitem_type() { return item_typeSpecified; }
    private void Resetitem_type() { item_typeSpecified = false; }

    /// <summary>
    /// Wire field 5. It follows the same optional-string pattern as label.
    /// </summary>
    private string _link_label;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"link_label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string link_label {
      get { return _link_label ?? ""; }
      set { _link_label = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool link_labelSpecified {
      get { return _link_label != null; }
      set { if (value == (_link_label == null)) _link_label = value ? this.link_label : null; }
    }
    private bool ShouldSerializelink_label() { return link_labelSpecified; }
    private void Resetlink_label() { link_labelSpecified = false; }

    /// <summary>
    /// A nullable bool gives three states: null (absent), true and false. The getter turns null
    /// into false, so reading the property alone cannot tell an explicit false from a missing
    /// field; check is_force_always_visibleSpecified for that.
    /// </summary>
    private bool? _is_force_always_visible;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_force_always_visible", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_force_always_visible {
      get { return _is_force_always_visible ?? default(bool); }
      set { _is_force_always_visible = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_force_always_visibleSpecified {
      get { return _is_force_always_visible != null; }
      // Setting Specified to true on an unset flag stores false, taken from the getter's default.
      // ShouldSerialize then reports true, so an explicit false is written for field 6. Setting it
      // to false clears the value back to null.
      set { if (value == (_is_force_always_visible == null)) _is_force_always_visible = value ? this.is_force_always_visible : (bool?)null; }
    }
    private bool ShouldSerializeis_force_always_visible() { return is_force_always_visibleSpecified; }
    private void Resetis_force_always_visible() { is_force_always_visibleSpecified = false; }

    /// <summary>
    /// Wire field 7. It is stored independently of is_force_always_visible; nothing in this class
    /// stops both from being true at once.
    /// </summary>
    private bool? _is_force_always_invisible;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_force_always_invisible", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_force_always_invisible {
      get { return _is_force_always_invisible ?? default(bool); }
      set { _is_force_always_invisible = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_force_always_invisibleSpecified {
      get { return _is_force_always_invisible != null; }
      set { if (value == (_is_force_always_invisible == null)) _is_force_always_invisible = value ? this.is_force_always_invisible : (bool?)null; }
    }
    private bool ShouldSerializeis_force_always_invisible() { return is_force_always_invisibleSpecified; }
    private void Resetis_force_always_invisible() { is_force_always_invisibleSpecified = false; }

    /// <summary>
    /// Wire field 8. It uses the same nullable-bool pattern as field 6: unset reads false, and
    /// Specified tells whether it was sent.
    /// </summary>
    private bool? _is_refresheable;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_refresheable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_refresheable {
      get { return _is_refresheable ?? default(bool); }
      set { _is_refresheable = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_refresheableSpecified {
      get { return _is_refresheable != null; }
      set { if (value == (_is_refresheable == null)) _is_refresheable = value ? this.is_refresheable : (bool?)null; }
    }
    private bool ShouldSerializeis_refresheable() { return is_refresheableSpecified; }
    private void Resetis_refresheable() { is_refresheableSpecified = false; }

    /// <summary>
    /// Wire field 9, with the same nullable-bool handling as the other flags in this class.
    /// </summary>
    private bool? _is_scrollable;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_scrollable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_scrollable {
      get { return _is_scrollable ?? default(bool); }
      set { _is_scrollable = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_scrollableSpecified {
      get { return _is_scrollable != null; }
      set { if (value == (_is_scrollable == null)) _is_scrollable = value ? this.is_scrollable : (bool?)null; }
    }
    private bool ShouldSerializeis_scrollable() { return is_scrollableSpecified; }
    private void Resetis_scrollable() { is_scrollableSpecified = false; }

    /// <summary>
    /// Unknown-field store for GSection, created lazily by the interface method below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPageStructureResponse")]
  public partial class GetPageStructureResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Starts with no label and an empty section list.
    /// </summary>
    public GetPageStructureResponse() {}
    
    /// <summary>
    /// Wire field 1, optional. It reads "" when absent, and labelSpecified tells whether the sender
    /// supplied it.
    /// </summary>
    private string _label;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string label {
      get { return _label ?? ""; }
      set { _label = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool labelSpecified {
      get { return _label != null; }
      set { if (value == (_label == null)) _label = value ? this.label : null; }
    }
    private bool ShouldSerializelabel() { return labelSpecified; }
    private void Resetlabel() { labelSpecified = false; }

    /// <summary>
    /// Repeated wire field 2. Each element is a full GSection message, and deserialization appends
    /// them in the order they are read. The list is never replaced, so callers modify it in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GSection> _section = new global::System.Collections.Generic.List<GSection>();
    [global::ProtoBuf.ProtoMember(2, Name=@"section", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GSection> section {
      get { return _section; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetItemSectionRequest")]
  public partial class GetItemSectionRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Fields 1 to 3 are required strings with no null fallback. data_option sits at field 4 here,
    /// one number higher than in GetPageStructureRequest, so the two requests do not share a field
    /// layout.
    /// </summary>
    public GetItemSectionRequest() {}
    
    /// <summary>
    /// Wire field 1, read back raw, so it is null until assigned.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _page_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"page_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string page_id {
      get { return _page_id; }
      set { _page_id = value; }
    }
    /// <summary>
    /// Wire field 3, required, with no empty-string fallback.
    /// </summary>
    private string _section_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"section_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string section_id {
      get { return _section_id; }
      set { _section_id = value; }
    }
    /// <summary>
    /// Same readonly, in-place list as in GetPageStructureRequest, but under field number 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    /// <summary>
    /// Unknown-field store, allocated only when protobuf-net requests it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GHeroBannerItem")]
  public partial class GHeroBannerItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Only section_item_id is required. The three strings that follow are optional and read ""
    /// when absent.
    /// </summary>
    public GHeroBannerItem() {}
    
    /// <summary>
    /// Wire field 1, required. Unlike the optional fields, it reads null when unset.
    /// </summary>
    private string _section_item_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"section_item_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string section_item_id {
      get { return _section_item_id; }
      set { _section_item_id = value; }
    }
    /// <summary>
    /// Wire field 2. Null marks it absent; it reads "" and is written only while url_linkSpecified
    /// is true.
    /// </summary>
    private string _url_link;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"url_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string url_link {
      get { return _url_link ?? ""; }
      set { _url_link = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool url_linkSpecified {
      get { return _url_link != null; }
      set { if (value == (_url_link == null)) _url_link = value ? this.url_link : null; }
    }
    private bool ShouldSerializeurl_link() { return url_linkSpecified; }
    private void Reseturl_link() { url_linkSpecified = false; }

    /// <summary>
    /// Wire field 3, using the same optional-string pattern.
    /// </summary>
    private string _url_image;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"url_image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string url_image {
      get { return _url_image ?? ""; }
      set { _url_image = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool url_imageSpecified {
      get { return _url_image != null; }
      set { if (value == (_url_image == null)) _url_image = value ? this.url_image : null; }
    }
    private bool ShouldSerializeurl_image() { return url_imageSpecified; }
    private void Reseturl_image() { url_imageSpecified = false; }

    /// <summary>
    /// Wire field 4 here. In GSection, label is field 2, so field numbers do not carry over between
    /// these messages.
    /// </summary>
    private string _label;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string label {
      get { return _label ?? ""; }
      set { _label = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool labelSpecified {
      get { return _label != null; }
      set { if (value == (_label == null)) _label = value ? this.label : null; }
    }
    private bool ShouldSerializelabel() { return labelSpecified; }
    private void Resetlabel() { labelSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GLinkItem")]
  public partial class GLinkItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Fields 1 to 4 use the same names, numbers and handling as GHeroBannerItem. This class adds
    /// sub_label and custom_dimension after them.
    /// </summary>
    public GLinkItem() {}
    
    private string _section_item_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"section_item_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string section_item_id {
      get { return _section_item_id; }
      set { _section_item_id = value; }
    }
    private string _url_link;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"url_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string url_link {
      get { return _url_link ?? ""; }
      set { _url_link = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool url_linkSpecified {
      get { return _url_link != null; }
      set { if (value == (_url_link == null)) _url_link = value ? this.url_link : null; }
    }
    private bool ShouldSerializeurl_link() { return url_linkSpecified; }
    private void Reseturl_link() { url_linkSpecified = false; }

    private string _url_image;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"url_image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string url_image {
      get { return _url_image ?? ""; }
      set { _url_image = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool url_imageSpecified {
      get { return _url_image != null; }
      set { if (value == (_url_image == null)) _url_image = value ? this.url_image : null; }
    }
    private bool ShouldSerializeurl_image() { return url_imageSpecified; }
    private void Reseturl_image() { url_imageSpecified = false; }

    private string _label;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string label {
      get { return _label ?? ""; }
      set { _label = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool labelSpecified {
      get { return _label != null; }
      set { if (value == (_label == null)) _label = value ? this.label : null; }
    }
    private bool ShouldSerializelabel() { return labelSpecified; }
    private void Resetlabel() { labelSpecified = false; }

    /// <summary>
    /// Wire field 5, optional. It reads "" when absent.
    /// </summary>
    private string _sub_label;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sub_label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sub_label {
      get { return _sub_label ?? ""; }
      set { _sub_label = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sub_labelSpecified {
      get { return _sub_label != null; }
      set { if (value == (_sub_label == null)) _sub_label = value ? this.sub_label : null; }
    }
    private bool ShouldSerializesub_label() { return sub_labelSpecified; }
    private void Resetsub_label() { sub_labelSpecified = false; }

    /// <summary>
    /// A nullable enum, so absence is tracked apart from the value. When unset, the getter returns
    /// default(GCustomDimension.Enum), the value whose integer is 0, whether or not the enum names
    /// such a member.
    /// </summary>
    private GCustomDimension.Enum? _custom_dimension;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"custom_dimension", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GCustomDimension.Enum custom_dimension {
      get { return _custom_dimension ?? default(GCustomDimension.Enum); }
      set { _custom_dimension = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool custom_dimensionSpecified {
      get { return _custom_dimension != null; }
      // Setting Specified to true on an unset value stores that zero default so it is written
      // explicitly. Setting it to false clears the value back to null so field 6 is skipped.
      set { if (value == (_custom_dimension == null)) _custom_dimension = value ? this.custom_dimension : (GCustomDimension.Enum?)null; }
    }
    private bool ShouldSerializecustom_dimension() { return custom_dimensionSpecified; }
    private void Resetcustom_dimension() { custom_dimensionSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// item_type names which one of the three items is set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSectionItem")]
  public partial class GSectionItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// All three item references start null, and item_type starts absent.
    /// </summary>
    public GSectionItem() {}
    
    /// <summary>
    /// Wire field 1. It reads "" when unset.
    /// </summary>
    private string _item_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string item_type {
      get { return _item_type ?? ""; }
      set { _item_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool item_typeSpecified {
      get { return _item_type != null; }
      set { if (value == (_item_type == null)) _item_type = value ? this.item_type : null; }
    }
    private bool ShouldSerializeitem_type() { return item_typeSpecified; }
    private void Resetitem_type() { item_typeSpecified = false; }

    /// <summary>
    /// Wire field 2. A null reference is simply not written, so after deserialization any of the
    /// three item members may be null, and callers need to null-check the one they read.
    /// </summary>
    private GChannel _channel_item = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"channel_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GChannel channel_item {
      get { return _channel_item; }
      set { _channel_item = value; }
    }
    /// <summary>
    /// Wire field 3. It is stored alongside channel_item and link_item; assigning one does not
    /// clear the others.
    /// </summary>
    private GHeroBannerItem _hero_banner_item = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hero_banner_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GHeroBannerItem hero_banner_item {
      get { return _hero_banner_item; }
      set { _hero_banner_item = value; }
    }
    /// <summary>
    /// Wire field 4. It is nullable and independent, like the other two item members.
    /// </summary>
    private GLinkItem _link_item = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"link_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GLinkItem link_item {
      get { return _link_item; }
      set { _link_item = value; }
    }
    /// <summary>
    /// Unknown-field store for GSectionItem, created lazily by the interface method below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetItemSectionResponse")]
  public partial class GetItemSectionResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Starts with an empty item list and items_truncated absent.
    /// </summary>
    public GetItemSectionResponse() {}
    
    /// <summary>
    /// Repeated wire field 1. Items are appended in wire order to this single list instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GSectionItem> _section_item = new global::System.Collections.Generic.List<GSectionItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"section_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GSectionItem> section_item {
      get { return _section_item; }
    }

    /// <summary>
    /// Wire field 2. It reads false both when the sender wrote false and when the field was absent;
    /// items_truncatedSpecified tells the two apart.
    /// </summary>
    private bool? _items_truncated;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"items_truncated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool items_truncated {
      get { return _items_truncated ?? default(bool); }
      set { _items_truncated = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool items_truncatedSpecified {
      get { return _items_truncated != null; }
      set { if (value == (_items_truncated == null)) _items_truncated = value ? this.items_truncated : (bool?)null; }
    }
    private bool ShouldSerializeitems_truncated() { return items_truncatedSpecified; }
    private void Resetitems_truncated() { items_truncatedSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCarouselItemsRequest")]
  public partial class GetCarouselItemsRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Unlike the other two requests in this file, this one has no session_token or page_id fields;
    /// its only declared content is request_context.
    /// </summary>
    public GetCarouselItemsRequest() {}
    
    /// <summary>
    /// Wire field 1, an embedded message. A null reference is omitted on write, and it stays null
    /// after reading a message that lacks it.
    /// </summary>
    private GRequestContext _request_context = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GRequestContext request_context {
      get { return _request_context; }
      set { _request_context = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCarouselImage")]
  public partial class GCarouselImage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Only id is required; both URLs are optional strings that read "" when absent.
    /// </summary>
    public GCarouselImage() {}
    
    /// <summary>
    /// Wire field 1, required, returned raw, so it is null until assigned.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Wire field 2. It follows the optional-string pattern, with image_urlSpecified tracking
    /// presence.
    /// </summary>
    private string _image_url;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"image_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string image_url {
      get { return _image_url ?? ""; }
      set { _image_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool image_urlSpecified {
      get { return _image_url != null; }
      set { if (value == (_image_url == null)) _image_url = value ? this.image_url : null; }
    }
    private bool ShouldSerializeimage_url() { return image_urlSpecified; }
    private void Resetimage_url() { image_urlSpecified = false; }

    /// <summary>
    /// Wire field 3, handled the same way as image_url.
    /// </summary>
    private string _link_url;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"link_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string link_url {
      get { return _link_url ?? ""; }
      set { _link_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool link_urlSpecified {
      get { return _link_url != null; }
      set { if (value == (_link_url == null)) _link_url = value ? this.link_url : null; }
    }
    private bool ShouldSerializelink_url() { return link_urlSpecified; }
    private void Resetlink_url() { link_urlSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCarouselItem")]
  public partial class GCarouselItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Wraps a single optional GCarouselImage. The item carries no data of its own beyond that
    /// reference and any unknown fields.
    /// </summary>
    public GCarouselItem() {}
    
    /// <summary>
    /// Null until assigned or read from the wire. A null reference is omitted on write.
    /// </summary>
    private GCarouselImage _carousel_image = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"carousel_image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GCarouselImage carousel_image {
      get { return _carousel_image; }
      set { _carousel_image = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCarouselItemsResponse")]
  public partial class GetCarouselItemsResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Starts with an empty carousel_items list.
    /// </summary>
    public GetCarouselItemsResponse() {}
    
    /// <summary>
    /// Repeated wire field 1. The list is created once and filled in wire order, so an absent field
    /// leaves it empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GCarouselItem> _carousel_items = new global::System.Collections.Generic.List<GCarouselItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"carousel_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GCarouselItem> carousel_items {
      get { return _carousel_items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

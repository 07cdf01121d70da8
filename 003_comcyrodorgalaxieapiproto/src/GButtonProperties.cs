/*
 * Holds how a button looks (font type and size, text, text colour, border width and colour,
 * background colour and rounding) as a protobuf-net message of eight optional fields. Each value
 * sits in a backing field that is null when the field is absent. The public property hides that
 * null by returning an empty string, zero or false. The matching Specified flag, ShouldSerialize
 * and Reset members expose and change presence, and protobuf-net finds them by naming convention.
 * As a result only fields that were set go on the wire, even when set to an empty string or zero,
 * and fields this class does not declare are kept in the extension object.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::System.ComponentModel;

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GButtonProperties")]
  public class GButtonProperties : global::ProtoBuf.IExtensible
  {
    public GButtonProperties() {}
    
    /// <summary>
    /// Null means absent; an empty string assigned through the setter counts as present and is
    /// serialized.
    /// </summary>
    private string _text_font_type = default(string);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text_font_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string text_font_type
    {
      // Reads never see null: an absent font type comes back as an empty string, so check
      // text_font_typeSpecified to tell absent from empty.
      get { return _text_font_type ?? ""; }
      set { _text_font_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool text_font_typeSpecified
    {
      // True exactly when a value is stored, including an empty string.
      get { return _text_font_type != null; }
      // Acts only when the request changes presence. Setting true on an absent field stores the
      // current getter value, here an empty string, so the field will be written. Setting false on
      // a present field drops the value back to null. Setting true when already present, or false
      // when already absent, leaves the value untouched.
      set { if (value == (_text_font_type== null)) _text_font_type = value ? this.text_font_type : (string)null; }
    }
    /// <summary>
    /// protobuf-net calls this by name before writing field 1 and skips the field when it returns
    /// false.
    /// </summary>
    private bool ShouldSerializetext_font_type() { return text_font_typeSpecified; }
    /// <summary>
    /// Clears field 1 back to absent; protobuf-net finds this by name.
    /// </summary>
    private void Resettext_font_type() { text_font_typeSpecified = false; }

    /// <summary>
    /// Null means absent; assigning 0 through the setter still makes the size present.
    /// </summary>
    private int? _text_font_size = default(int?);
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so a size of 12 takes one byte while any
    /// negative size takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"text_font_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int text_font_size
    {
      get { return _text_font_size ?? default(int); }
      set { _text_font_size = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool text_font_sizeSpecified
    {
      get { return _text_font_size != null; }
      // Same presence rule as the font type: turning it on while absent stores 0, and turning it
      // off discards any stored size.
      set { if (value == (_text_font_size== null)) _text_font_size = value ? this.text_font_size : (int?)null; }
    }
    private bool ShouldSerializetext_font_size() { return text_font_sizeSpecified; }
    private void Resettext_font_size() { text_font_sizeSpecified = false; }

    private string _text = default(string);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string text
    {
      get { return _text ?? ""; }
      set { _text = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool textSpecified
    {
      get { return _text != null; }
      set { if (value == (_text== null)) _text = value ? this.text : (string)null; }
    }
    private bool ShouldSerializetext() { return textSpecified; }
    private void Resettext() { textSpecified = false; }

    /// <summary>
    /// The colour is kept as a free-form string; nothing in this class checks its format.
    /// </summary>
    private string _text_color = default(string);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"text_color", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string text_color
    {
      get { return _text_color ?? ""; }
      set { _text_color = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool text_colorSpecified
    {
      get { return _text_color != null; }
      set { if (value == (_text_color== null)) _text_color = value ? this.text_color : (string)null; }
    }
    private bool ShouldSerializetext_color() { return text_colorSpecified; }
    private void Resettext_color() { text_colorSpecified = false; }

    /// <summary>
    /// Same nullable pattern as field 2: an unset width reads as 0 but is not serialized.
    /// </summary>
    private int? _border_width = default(int?);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"border_width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int border_width
    {
      get { return _border_width ?? default(int); }
      set { _border_width = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool border_widthSpecified
    {
      get { return _border_width != null; }
      set { if (value == (_border_width== null)) _border_width = value ? this.border_width : (int?)null; }
    }
    private bool ShouldSerializeborder_width() { return border_widthSpecified; }
    private void Resetborder_width() { border_widthSpecified = false; }

    private string _border_color = default(string);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"border_color", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string border_color
    {
      get { return _border_color ?? ""; }
      set { _border_color = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool border_colorSpecified
    {
      get { return _border_color != null; }
      set { if (value == (_border_color== null)) _border_color = value ? this.border_color : (string)null; }
    }
    private bool ShouldSerializeborder_color() { return border_colorSpecified; }
    private void Resetborder_color() { border_colorSpecified = false; }

    private string _background_color = default(string);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"background_color", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string background_color
    {
      get { return _background_color ?? ""; }
      set { _background_color = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool background_colorSpecified
    {
      get { return _background_color != null; }
      set { if (value == (_background_color== null)) _background_color = value ? this.background_color : (string)null; }
    }
    private bool ShouldSerializebackground_color() { return background_colorSpecified; }
    private void Resetbackground_color() { background_colorSpecified = false; }

    /// <summary>
    /// Tri-state in storage: null for absent, or an explicit true or false, and only the non-null
    /// states are written.
    /// </summary>
    private bool? _rounded = default(bool?);
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"rounded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool rounded
    {
      // An absent flag reads as false, the same as an explicit false, so check roundedSpecified
      // when the difference matters.
      get { return _rounded ?? default(bool); }
      set { _rounded = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roundedSpecified
    {
      get { return _rounded != null; }
      set { if (value == (_rounded== null)) _rounded = value ? this.rounded : (bool?)null; }
    }
    private bool ShouldSerializerounded() { return roundedSpecified; }
    private void Resetrounded() { roundedSpecified = false; }

    /// <summary>
    /// Filled on demand with fields from the wire that this class does not declare, so they survive
    /// a read-modify-write round trip.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Passing createIfMissing as true makes the storage exist; with false it can come back null
    /// when nothing was stored.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

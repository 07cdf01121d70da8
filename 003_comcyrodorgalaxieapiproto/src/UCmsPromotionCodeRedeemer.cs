/*
 * Message describing one promo-code redemption: required identity_id, product and code strings,
 * plus optional retailer_id and context. The optional strings keep null to mean "not set" and
 * substitute a fallback on read. They are written only while their Specified property is true,
 * which the serializer checks through the ShouldSerialize methods.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UCmsPromotionCodeRedeemer")]
  public class UCmsPromotionCodeRedeemer : global::ProtoBuf.IExtensible
  {
    public UCmsPromotionCodeRedeemer() {}
    
    private string _identity_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"identity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string identity_id
    {
      get { return _identity_id; }
      set { _identity_id = value; }
    }
    private string _product;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"product", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string product
    {
      get { return _product; }
      set { _product = value; }
    }
    private string _code;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }
    private string _retailer_id;
    /// <summary>
    /// An unset value reads as an empty string but is not written; assign a value, even an empty
    /// one, to send it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"retailer_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
      // Setting true on an unset value stores the current read value, here an empty string, so it
      // gets written; setting false clears it to null.
      set { if (value == (this._retailer_id == null)) this._retailer_id = value ? this.retailer_id : (string)null; }
    }
    private bool ShouldSerializeretailer_id() { return retailer_idSpecified; }
    private void Resetretailer_id() { retailer_idSpecified = false; }
    
    private string _context;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string context
    {
      // An unset value reads as "ACCOUNT" without being sent. For example, a fresh object reports
      // context "ACCOUNT" while contextSpecified is false, and setting contextSpecified to true
      // stores "ACCOUNT" so it is written.
      get { return _context ?? "ACCOUNT"; }
      set { _context = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool contextSpecified
    {
      get { return this._context != null; }
      set { if (value == (this._context == null)) this._context = value ? this.context : (string)null; }
    }
    private bool ShouldSerializecontext() { return contextSpecified; }
    private void Resetcontext() { contextSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

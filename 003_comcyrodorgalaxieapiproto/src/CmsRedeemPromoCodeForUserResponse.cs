/*
 * Response message with one optional boolean, success. It is stored as a nullable so that "not
 * sent" and an explicit false stay distinct, and the Specified property plus the
 * ShouldSerialize/Reset pair expose that presence to the serializer and to designer tools.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmsRedeemPromoCodeForUserResponse")]
  public class CmsRedeemPromoCodeForUserResponse : global::ProtoBuf.IExtensible
  {
    public CmsRedeemPromoCodeForUserResponse() {}
    
    private bool? _success;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool success
    {
      get { return _success ?? default(bool); }
      set { _success = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool successSpecified
    {
      get { return this._success != null; }
      // Acts only when the requested state differs from the current one: setting true on an unset
      // value stores false explicitly, and setting false on a set value clears it back to null.
      set { if (value == (this._success == null)) this._success = value ? this.success : (bool?)null; }
    }
    private bool ShouldSerializesuccess() { return successSpecified; }
    private void Resetsuccess() { successSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Response message with one optional boolean, success, held as a nullable. An absent value and an
 * explicit false both read as false but stay distinguishable through successSpecified.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UsePromoCodeForNewUserResponse")]
  public class UsePromoCodeForNewUserResponse : global::ProtoBuf.IExtensible
  {
    public UsePromoCodeForNewUserResponse() {}
    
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
      // Changes state only on a real toggle: true on an unset value stores false, and false on a
      // set value clears it to null.
      set { if (value == (this._success == null)) this._success = value ? this.success : (bool?)null; }
    }
    /// <summary>
    /// Located by name convention; returning false here keeps success off the wire.
    /// </summary>
    private bool ShouldSerializesuccess() { return successSpecified; }
    private void Resetsuccess() { successSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

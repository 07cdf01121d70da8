/*
 * Response message with one required string, content, returned exactly as received; the type does
 * not interpret or decode it.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PaymentGetInvoiceResponse")]
  public class PaymentGetInvoiceResponse : global::ProtoBuf.IExtensible
  {
    public PaymentGetInvoiceResponse() {}
    
    private string _content;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// Unknown fields read from the wire are kept here and written back out when the message is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

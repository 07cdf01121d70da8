/*
 * Request message identifying one order by order_number together with the session token. It has
 * the same two required string fields and tags as PaymentGetInvoiceRequest, so both encode to
 * identical bytes for the same values when no unknown fields are held.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionRefundOrderPromoCodeRequest")]
  public class PromotionRefundOrderPromoCodeRequest : global::ProtoBuf.IExtensible
  {
    public PromotionRefundOrderPromoCodeRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// Passed through unchanged; the type imposes no format on it.
    /// </summary>
    private string _order_number;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"order_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string order_number
    {
      get { return _order_number; }
      set { _order_number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

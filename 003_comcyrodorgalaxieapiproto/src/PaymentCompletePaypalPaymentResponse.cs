/*
 * Response message giving a payment status and an order number, both marked required. The status
 * uses the nested GPaymentStatus.Enum, whose wrapper class holds no fields and only scopes the
 * enum.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PaymentCompletePaypalPaymentResponse")]
  public class PaymentCompletePaypalPaymentResponse : global::ProtoBuf.IExtensible
  {
    public PaymentCompletePaypalPaymentResponse() {}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPaymentStatus")]
    public class GPaymentStatus : global::ProtoBuf.IExtensible
    {
      public GPaymentStatus() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum
      {
              
        /// <summary>
        /// As value 0, COMPLETED is also what payment_status holds on a fresh response that nobody
        /// has assigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"COMPLETED", Value=0)]
        COMPLETED = 0,
              
        [global::ProtoBuf.ProtoEnum(Name=@"CANCELLED", Value=1)]
        CANCELLED = 1
      }
    
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    private PaymentCompletePaypalPaymentResponse.GPaymentStatus.Enum _payment_status;
    /// <summary>
    /// TwosComplement writes the enum's integer as a plain varint; for example, CANCELLED goes out
    /// as 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"payment_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PaymentCompletePaypalPaymentResponse.GPaymentStatus.Enum payment_status
    {
      get { return _payment_status; }
      set { _payment_status = value; }
    }
    /// <summary>
    /// Returned as stored; a null here gets no fallback substituted, unlike the optional string
    /// fields that use the null-coalescing getters.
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

/*
 * Response message with the same shape as PromotionGetUserPromoCodeResponse: one repeated
 * GPromoCode field under tag 2.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionRefundOrderPromoCodeResponse")]
  public class PromotionRefundOrderPromoCodeResponse : global::ProtoBuf.IExtensible
  {
    public PromotionRefundOrderPromoCodeResponse() {}
    
    /// <summary>
    /// Getter-only and set up at construction, so callers add to it rather than replace it, and it
    /// reads as empty, not null, when no items arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GPromoCode> _user_promo_code = new global::System.Collections.Generic.List<GPromoCode>();
    [global::ProtoBuf.ProtoMember(2, Name=@"user_promo_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GPromoCode> user_promo_code
    {
      get { return _user_promo_code; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Response message carrying a repeated GPromoCode field under tag 2.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionGetUserPromoCodeResponse")]
  public class PromotionGetUserPromoCodeResponse : global::ProtoBuf.IExtensible
  {
    public PromotionGetUserPromoCodeResponse() {}
    
    /// <summary>
    /// Read-only and created up front, so it is never null. The serializer appends decoded items
    /// into this same list, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GPromoCode> _user_promo_code = new global::System.Collections.Generic.List<GPromoCode>();
    [global::ProtoBuf.ProtoMember(2, Name=@"user_promo_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GPromoCode> user_promo_code
    {
      get { return _user_promo_code; }
    }
  
    /// <summary>
    /// Unknown-field store, created on first request when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

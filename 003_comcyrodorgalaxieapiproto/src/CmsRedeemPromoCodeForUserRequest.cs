/*
 * Request message carrying one nested UCmsPromotionCodeRedeemer under tag 1. The serializer writes
 * that nested message as a length-delimited field and rebuilds it on read through the public
 * property.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmsRedeemPromoCodeForUserRequest")]
  public class CmsRedeemPromoCodeForUserRequest : global::ProtoBuf.IExtensible
  {
    public CmsRedeemPromoCodeForUserRequest() {}
    
    private UCmsPromotionCodeRedeemer _promotion_code_redeemer;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"promotion_code_redeemer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UCmsPromotionCodeRedeemer promotion_code_redeemer
    {
      get { return _promotion_code_redeemer; }
      set { _promotion_code_redeemer = value; }
    }
    /// <summary>
    /// Holds fields with unknown tags so they survive a read-and-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

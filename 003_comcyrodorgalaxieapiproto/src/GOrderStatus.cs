/*
 * Message type with no fields of its own that acts as a scope for the Enum of order states, so
 * other messages can refer to GOrderStatus.Enum.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GOrderStatus")]
  public class GOrderStatus : global::ProtoBuf.IExtensible
  {
    public GOrderStatus() {}
    
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      /// <summary>
      /// Value 0 is the enum's default, so a field of this enum type that is never assigned reads
      /// as PENDING.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PENDING", Value=0)]
      PENDING = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CANCELLED", Value=1)]
      CANCELLED = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PAID", Value=2)]
      PAID = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ERROR", Value=3)]
      ERROR = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CANCELLED_CMS", Value=4)]
      CANCELLED_CMS = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REFUNDED", Value=5)]
      REFUNDED = 5,
            
      /// <summary>
      /// The numeric values are what travel on the wire, so renumbering changes how stored or
      /// received values decode.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PARTIALLY_REFUNDED", Value=6)]
      PARTIALLY_REFUNDED = 6
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

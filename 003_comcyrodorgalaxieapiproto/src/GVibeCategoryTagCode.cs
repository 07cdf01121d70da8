/*
 * Wraps a three-value status enum inside a message class with no fields of its own, so serializing
 * the class writes only the unknown fields kept in its extension object.
 */
namespace com.cyrodor.galaxie.api.proto
{
  using global::System;
  using ProtoBuf;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GVibeCategoryTagCode")]
  public partial class GVibeCategoryTagCode : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      /// <summary>
      /// Wire values come from the Value argument, not from position; being 0, this member is also
      /// default(Enum) in C#.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ALL_GOOD_VIBES", Value=0)]
      ALL_GOOD_VIBES = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NO_VIBES_FOUND", Value=1)]
      NO_VIBES_FOUND = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_TAG_SELECTED", Value=2)]
      MAX_TAG_SELECTED = 2
    }
  
  }
  
}

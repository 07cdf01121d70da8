/*
 * Names the moves a paginated request can make as a protobuf-net enum: stay on the current page,
 * step back, step forward, or jump to a specific page.
 */
using ProtoBuf;
using System;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"GPaginationAction")]
  public class GPaginationAction : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [ProtoContract(Name=@"Enum")]
    public enum Enum
    {
      
      /// <summary>
      /// CURRENT is 0, so a field of this type that is never set reads as CURRENT.
      /// </summary>
      [ProtoEnum(Name=@"CURRENT", Value=0)]
      CURRENT = 0,
            
      [ProtoEnum(Name=@"PREVIOUS", Value=1)]
      PREVIOUS = 1,
            
      [ProtoEnum(Name=@"NEXT", Value=2)]
      NEXT = 2,
            
      [ProtoEnum(Name=@"SPECIFIC", Value=3)]
      SPECIFIC = 3
    }
  
  }
}

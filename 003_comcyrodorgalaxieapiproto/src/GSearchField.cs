/*
 * Names the fields of an item that a search can match against, as a protobuf-net enum scoped
 * inside a contract class.
 */
using ProtoBuf;
using System;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"GSearchField")]
  public class GSearchField : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [ProtoContract(Name=@"Enum")]
    public enum Enum
    {
      
      /// <summary>
      /// TITLE is 0, so it is what a field of this type reads as when it is never set.
      /// </summary>
      [ProtoEnum(Name=@"TITLE", Value=0)]
      TITLE = 0,
            
      [ProtoEnum(Name=@"ARTISTS", Value=1)]
      ARTISTS = 1,
            
      [ProtoEnum(Name=@"LYRICS", Value=2)]
      LYRICS = 2,
            
      [ProtoEnum(Name=@"NAME", Value=3)]
      NAME = 3
    }
  
  }
}

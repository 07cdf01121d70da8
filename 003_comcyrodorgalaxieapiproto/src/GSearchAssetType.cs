/*
 * Lists the asset kinds a search can target as a protobuf-net enum, nested in an otherwise empty
 * contract class that keeps unknown fields for round trips.
 */
using ProtoBuf;
using System;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"GSearchAssetType")]
  public class GSearchAssetType : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [ProtoContract(Name=@"Enum")]
    public enum Enum
    {
      
      /// <summary>
      /// VIDEO is 0, so a field of this type that is never set reads as VIDEO.
      /// </summary>
      [ProtoEnum(Name=@"VIDEO", Value=0)]
      VIDEO = 0,
            
      [ProtoEnum(Name=@"SONG", Value=1)]
      SONG = 1,
            
      [ProtoEnum(Name=@"ARTIST", Value=2)]
      ARTIST = 2,
            
      [ProtoEnum(Name=@"CONCERT", Value=3)]
      CONCERT = 3,
            
      [ProtoEnum(Name=@"CHANNEL", Value=4)]
      CHANNEL = 4,
            
      /// <summary>
      /// Value 5 is not defined, so CHANNEL (4) is followed directly by VIBE_TAG (6).
      /// </summary>
      [ProtoEnum(Name=@"VIBE_TAG", Value=6)]
      VIBE_TAG = 6,
            
      [ProtoEnum(Name=@"KARAOKE", Value=7)]
      KARAOKE = 7,
            
      [ProtoEnum(Name=@"KARAOKE_PACK", Value=8)]
      KARAOKE_PACK = 8,
            
      [ProtoEnum(Name=@"META_CHANNEL", Value=9)]
      META_CHANNEL = 9
    }
  
  }
}

/*
 * Describes one metadata list request as a protobuf-net contract: which kind of item is the
 * parent, which kind of child items to list under it, the parent's id, and the paging parameters.
 * All four members are required, so protobuf-net writes each of them on every serialization, even
 * when it holds its default. The nested Type class exists only to scope the Enum that both type
 * fields share.
 */
using ProtoBuf;
using System;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"GMetadataListQuery")]
  public class GMetadataListQuery : IExtensible
  {
    /// <summary>
    /// Both type fields start at 0, which names no Enum member, so set them before serializing;
    /// because they are required, a 0 would still be written.
    /// </summary>
    private GMetadataListQuery.Type.Enum _parent_type;
    private GMetadataListQuery.Type.Enum _child_type;
    private string _parent_id;
    private GPaginatedListQueryParam _param;
    private IExtension extensionObject;

    [Serializable]
    [ProtoContract(Name=@"Type")]
    public class Type : IExtensible
    {
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      [ProtoContract(Name=@"Enum")]
      public enum Enum
      {
        
        [ProtoEnum(Name=@"ARTIST", Value=1)]
        ARTIST = 1,
              
        [ProtoEnum(Name=@"CHANNEL", Value=2)]
        CHANNEL = 2,
              
        [ProtoEnum(Name=@"GENRE", Value=3)]
        GENRE = 3,
              
        [ProtoEnum(Name=@"ALBUM", Value=4)]
        ALBUM = 4,
              
        [ProtoEnum(Name=@"SONG", Value=5)]
        SONG = 5,
              
        [ProtoEnum(Name=@"IMAGE", Value=6)]
        IMAGE = 6,
              
        [ProtoEnum(Name=@"VIDEO", Value=7)]
        VIDEO = 7,
              
        /// <summary>
        /// Value 8 is not defined here, so the numbering jumps from VIDEO (7) to RELATED (9).
        /// </summary>
        [ProtoEnum(Name=@"RELATED", Value=9)]
        RELATED = 9,
              
        [ProtoEnum(Name=@"KARAOKE", Value=10)]
        KARAOKE = 10,
              
        [ProtoEnum(Name=@"KARAOKE_PACK", Value=11)]
        KARAOKE_PACK = 11
      }
    
    }

    [ProtoMember(2, IsRequired = true, Name=@"parent_type", DataFormat = DataFormat.TwosComplement)]
    public GMetadataListQuery.Type.Enum parent_type
    {
      get { return _parent_type;}
      set { _parent_type = value; }
    }

    [ProtoMember(3, IsRequired = true, Name=@"child_type", DataFormat = DataFormat.TwosComplement)]
    public GMetadataListQuery.Type.Enum child_type
    {
      get { return _child_type;}
      set { _child_type = value; }
    }

    [ProtoMember(4, IsRequired = true, Name=@"parent_id", DataFormat = DataFormat.Default)]
    public string parent_id
    {
      get { return _parent_id;}
      set { _parent_id = value; }
    }

    [ProtoMember(5, IsRequired = true, Name=@"param", DataFormat = DataFormat.Default)]
    public GPaginatedListQueryParam param
    {
      get { return _param;}
      set { _param = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that this contract does not declare, so they survive a
    /// read-then-write round trip. The holder is created lazily, and only when protobuf-net asks
    /// with createIfMissing set to true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

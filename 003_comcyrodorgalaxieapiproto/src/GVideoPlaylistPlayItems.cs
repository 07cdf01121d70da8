/*
 * A protobuf-net message with two repeated fields of GVideoPlaylistPlayItem: tag 1 is
 * previous_item and tag 2 is item. Both lists exist from construction and have only getters, so
 * decoding adds entries into them.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GVideoPlaylistPlayItems")]
  public class GVideoPlaylistPlayItems : global::ProtoBuf.IExtensible
  {
    public GVideoPlaylistPlayItems() {}
    
    /// <summary>
    /// Readonly and never null: a message with no tag 1 entries still decodes to an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GVideoPlaylistPlayItem> _previous_item = new global::System.Collections.Generic.List<GVideoPlaylistPlayItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"previous_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GVideoPlaylistPlayItem> previous_item
    {
      get { return _previous_item; }
    }
  
    private readonly global::System.Collections.Generic.List<GVideoPlaylistPlayItem> _item = new global::System.Collections.Generic.List<GVideoPlaylistPlayItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GVideoPlaylistPlayItem> item
    {
      get { return _item; }
    }
  
    /// <summary>
    /// Filled lazily through Extensible.GetExtensionObject; it keeps tags other than 1 and 2 so
    /// they survive a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

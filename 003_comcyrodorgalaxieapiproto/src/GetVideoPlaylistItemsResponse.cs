/*
 * Answers GetVideoPlaylistItemsRequest with a single required GPaginatedList at tag 1, so the page
 * contents and layout are defined by that type rather than here.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVideoPlaylistItemsResponse")]
  public class GetVideoPlaylistItemsResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null until set by the caller or filled in during deserialization.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GPaginatedList _list;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::com.cyrodor.galaxie.api.proto.GPaginatedList list
    {
      get { return _list; }
      set { _list = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

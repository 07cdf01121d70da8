/*
 * Returns the tuned playlist state after a next or previous step, wrapping a single required
 * GTunedVideoPlaylistInfo at tag 1. This is the same shape as the responses to tuning a playlist
 * or a favorite playlist.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNextOrPreviousTunedVideoPlaylistItemResponse")]
  public class GetNextOrPreviousTunedVideoPlaylistItemResponse : global::ProtoBuf.IExtensible
  {
    private global::com.cyrodor.galaxie.api.proto.GTunedVideoPlaylistInfo _tuned_video_playlist_info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tuned_video_playlist_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::com.cyrodor.galaxie.api.proto.GTunedVideoPlaylistInfo tuned_video_playlist_info
    {
      get { return _tuned_video_playlist_info; }
      set { _tuned_video_playlist_info = value; }
    }

    /// <summary>
    /// Created on demand to keep fields not mapped here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

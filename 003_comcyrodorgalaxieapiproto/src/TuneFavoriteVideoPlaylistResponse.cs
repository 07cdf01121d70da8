/*
 * Returns the state of the newly tuned favorite playlist as one required GTunedVideoPlaylistInfo
 * at tag 1, the same payload carried by the other tune and step responses.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TuneFavoriteVideoPlaylistResponse")]
  public class TuneFavoriteVideoPlaylistResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null until assigned or read from the wire, so callers reading it must allow for null.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GTunedVideoPlaylistInfo _tuned_video_playlist_info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tuned_video_playlist_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::com.cyrodor.galaxie.api.proto.GTunedVideoPlaylistInfo tuned_video_playlist_info
    {
      get { return _tuned_video_playlist_info; }
      set { _tuned_video_playlist_info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

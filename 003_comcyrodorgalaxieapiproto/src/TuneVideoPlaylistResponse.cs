/*
 * Returns the tuned state of the requested playlist as one required GTunedVideoPlaylistInfo at tag
 * 1, which carries its token, play items and previous and next flags.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TuneVideoPlaylistResponse")]
  public class TuneVideoPlaylistResponse : global::ProtoBuf.IExtensible
  {
    private global::com.cyrodor.galaxie.api.proto.GTunedVideoPlaylistInfo _tuned_video_playlist_info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tuned_video_playlist_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::com.cyrodor.galaxie.api.proto.GTunedVideoPlaylistInfo tuned_video_playlist_info
    {
      get { return _tuned_video_playlist_info; }
      set { _tuned_video_playlist_info = value; }
    }

    /// <summary>
    /// Keeps any wire fields not declared above; created only when protobuf-net requests it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

/*
 * A protobuf-net response message whose only field is tag 1, a repeated list of
 * GVideoPlaylistInfo; unread tags are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVideoPlaylistsInfoResponse")]
  public class GetVideoPlaylistsInfoResponse : global::ProtoBuf.IExtensible
  {
    public GetVideoPlaylistsInfoResponse() {}
    
    /// <summary>
    /// Created up front and readonly, so callers fill it with Add and decoding appends to it; an
    /// empty response leaves it empty, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GVideoPlaylistInfo> _video_playlist_info = new global::System.Collections.Generic.List<GVideoPlaylistInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"video_playlist_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GVideoPlaylistInfo> video_playlist_info
    {
      get { return _video_playlist_info; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

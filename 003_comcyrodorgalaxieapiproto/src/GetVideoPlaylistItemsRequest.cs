/*
 * Requests one page of a video playlist's items as a protobuf-net message with three required
 * fields: session token, playlist id and a GPaginatedListQueryParam. The backing fields are all
 * declared first and the properties after, which has no effect on tags 1 to 3, the numbers that
 * identify each field.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVideoPlaylistItemsRequest")]
  public class GetVideoPlaylistItemsRequest : global::ProtoBuf.IExtensible
  {
    private string _session_token;
    private string _video_playlist_id;
    /// <summary>
    /// No initializer, so param stays null until the caller assigns a paging object.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GPaginatedListQueryParam _param;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"video_playlist_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string video_playlist_id
    {
      get { return _video_playlist_id; }
      set { _video_playlist_id = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::com.cyrodor.galaxie.api.proto.GPaginatedListQueryParam param
    {
      get { return _param; }
      set { _param = value; }
    }

    /// <summary>
    /// Unknown-field store, left null until protobuf-net needs it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

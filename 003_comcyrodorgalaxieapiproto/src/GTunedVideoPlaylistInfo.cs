/*
 * Carries the state of a tuned video playlist as a protobuf-net message: a token string, a
 * GVideoPlaylistPlayItems holder, and two flags telling whether items exist before and after the
 * current one. All four fields are marked required, so protobuf-net writes them even when they
 * hold default values such as false.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GTunedVideoPlaylistInfo")]
  public class GTunedVideoPlaylistInfo : global::ProtoBuf.IExtensible
  {
    private string _video_playlist_tuned_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"video_playlist_tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string video_playlist_tuned_token
    {
      get { return _video_playlist_tuned_token; }
      set { _video_playlist_tuned_token = value; }
    }
    /// <summary>
    /// Starts as null, so a reader of play_items gets null rather than an empty object when no
    /// value has been set.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GVideoPlaylistPlayItems _play_items = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"play_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::com.cyrodor.galaxie.api.proto.GVideoPlaylistPlayItems play_items
    {
      get { return _play_items; }
      set { _play_items = value; }
    }
    private bool _has_previous_item;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"has_previous_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool has_previous_item
    {
      get { return _has_previous_item; }
      set { _has_previous_item = value; }
    }
    private bool _has_next_item;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"has_next_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool has_next_item
    {
      get { return _has_next_item; }
      set { _has_next_item = value; }
    }
    /// <summary>
    /// Storage for unknown fields met while reading, left null until protobuf-net asks for it with
    /// createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

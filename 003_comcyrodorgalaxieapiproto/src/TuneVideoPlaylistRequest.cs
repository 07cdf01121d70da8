/*
 * Tunes a given video playlist, as a protobuf-net message with a required session token, playlist
 * id and options block. It also has an optional starting item id, an optional video channel id and
 * optional sort and filter parameters. Each optional string keeps a nullable backing field, an
 * empty-string getter default and a Specified flag with ShouldSerialize and Reset methods, so only
 * values actually set are sent. Tags run 1 to 6 and identify each field on the wire.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TuneVideoPlaylistRequest")]
  public class TuneVideoPlaylistRequest : global::ProtoBuf.IExtensible
  {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _video_playlist_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"video_playlist_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string video_playlist_id
    {
      get { return _video_playlist_id; }
      set { _video_playlist_id = value; }
    }
    private string _start_video_playlist_item_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_video_playlist_item_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string start_video_playlist_item_id
    {
      // Empty string when unset; use start_video_playlist_item_idSpecified to tell an unset id
      // from an explicit empty one.
      get { return _start_video_playlist_item_id ?? ""; }
      set { _start_video_playlist_item_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_video_playlist_item_idSpecified
    {
      get { return _start_video_playlist_item_id != null; }
      // Toggles presence: true on an unset field stores an empty string, false on a set field
      // clears it, and any other call leaves it unchanged.
      set { if (value == (_start_video_playlist_item_id == null)) _start_video_playlist_item_id = value ? this.start_video_playlist_item_id : (string) null; }
    }
    private bool ShouldSerializestart_video_playlist_item_id() { return start_video_playlist_item_idSpecified; }
    private void Resetstart_video_playlist_item_id() { start_video_playlist_item_idSpecified = false; }

    private global::com.cyrodor.galaxie.api.proto.GTunedVideoPlaylistOptions _options;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::com.cyrodor.galaxie.api.proto.GTunedVideoPlaylistOptions options
    {
      get { return _options; }
      set { _options = value; }
    }
    private string _video_channel_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"video_channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string video_channel_id
    {
      // Works like the start item id: an unset value reads as an empty string and is left out of
      // the message.
      get { return _video_channel_id ?? ""; }
      set { _video_channel_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_channel_idSpecified
    {
      get { return _video_channel_id != null; }
      set { if (value == (_video_channel_id == null)) _video_channel_id = value ? this.video_channel_id : (string) null; }
    }
    /// <summary>
    /// A method with this name lets protobuf-net leave the channel id out when no value is present.
    /// </summary>
    private bool ShouldSerializevideo_channel_id() { return video_channel_idSpecified; }
    private void Resetvideo_channel_id() { video_channel_idSpecified = false; }

    /// <summary>
    /// A null here is simply not written, so this reference-typed message field needs no Specified
    /// flag.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GListSortFilterParameters _list_sort_filter_parameters = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"list_sort_filter_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.cyrodor.galaxie.api.proto.GListSortFilterParameters list_sort_filter_parameters
    {
      get { return _list_sort_filter_parameters; }
      set { _list_sort_filter_parameters = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

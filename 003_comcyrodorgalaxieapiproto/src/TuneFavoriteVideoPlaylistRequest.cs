/*
 * Tunes the favorite video playlist, as a protobuf-net message with a required session token and
 * options block, an optional starting item id and an optional GListSortFilterParameters. Unlike
 * TuneVideoPlaylistRequest it carries no playlist id. Its tags are 1, 3, 4 and 9, and these
 * numbers must match the other side, so they cannot be closed up or renumbered.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TuneFavoriteVideoPlaylistRequest")]
  public class TuneFavoriteVideoPlaylistRequest : global::ProtoBuf.IExtensible
  {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _start_video_playlist_item_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_video_playlist_item_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string start_video_playlist_item_id
    {
      // An unset id reads as an empty string, so check start_video_playlist_item_idSpecified
      // rather than the value to know whether a start item was given.
      get { return _start_video_playlist_item_id ?? ""; }
      set { _start_video_playlist_item_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_video_playlist_item_idSpecified
    {
      get { return _start_video_playlist_item_id != null; }
      // Setting true on an unset field stores an empty string, which is then written as present.
      // Setting false removes it.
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
    /// <summary>
    /// An optional message field with no Specified flag: null means absent and is not written, and
    /// DefaultValue(null) marks that as the default.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GListSortFilterParameters _list_sort_filter_parameters = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"list_sort_filter_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

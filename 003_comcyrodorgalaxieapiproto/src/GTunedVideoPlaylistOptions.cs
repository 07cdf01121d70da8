/*
 * Holds the paging and playback choices that TuneVideoPlaylistRequest,
 * TuneFavoriteVideoPlaylistRequest and GetNextOrPreviousTunedVideoPlaylistItemRequest send: two
 * required counts, a repeated GDataOption list and three optional values. Each optional value
 * lives in a nullable field. Its getter returns the type's default when unset, its Specified
 * property reports whether a value is present, ShouldSerialize lets protobuf-net skip it when
 * absent, and Reset clears it. Tag numbers, not declaration order, identify fields on the wire, so
 * video_quality (tag 6) can sit before tags 4 and 5 here.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GTunedVideoPlaylistOptions")]
  public class GTunedVideoPlaylistOptions : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TwosComplement writes these ints as plain varints, so a negative count would take ten bytes
    /// on the wire. Both counts are required and always written, even when zero.
    /// </summary>
    private int _num_items_to_get;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"num_items_to_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num_items_to_get
    {
      get { return _num_items_to_get; }
      set { _num_items_to_get = value; }
    }
    private int _num_previous_items_to_get;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num_previous_items_to_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num_previous_items_to_get
    {
      get { return _num_previous_items_to_get; }
      set { _num_previous_items_to_get = value; }
    }

    /// <summary>
    /// Repeated enum field. protobuf-net appends decoded values to this existing list, and an empty
    /// list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }

    private global::com.cyrodor.galaxie.api.proto.GVideoQuality.Enum? _video_quality = new global::com.cyrodor.galaxie.api.proto.GVideoQuality.Enum?();
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"video_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::com.cyrodor.galaxie.api.proto.GVideoQuality.Enum video_quality
    {
      get { return _video_quality ?? default(global::com.cyrodor.galaxie.api.proto.GVideoQuality.Enum); }
      set { _video_quality = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_qualitySpecified
    {
      get { return _video_quality != null; }
      // Changes state only when the requested flag differs from the current one. Setting true
      // while null stores the getter's default, so the value becomes present but equal to the
      // default. Setting false while present clears it to null. Repeating the current flag does
      // nothing.
      set { if (value == (_video_quality == null)) _video_quality = value ? this.video_quality : (global::com.cyrodor.galaxie.api.proto.GVideoQuality.Enum?)null; }
    }
    /// <summary>
    /// A method with this name lets protobuf-net omit the field when no value is present.
    /// </summary>
    private bool ShouldSerializevideo_quality() { return video_qualitySpecified; }
    private void Resetvideo_quality() { video_qualitySpecified = false; }

    private bool? _is_shuffle_enabled = new bool?();
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_shuffle_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_shuffle_enabled
    {
      // An unset value reads as false, the same as an explicit false; only
      // is_shuffle_enabledSpecified tells the two apart.
      get { return _is_shuffle_enabled ?? default(bool); }
      set { _is_shuffle_enabled = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_shuffle_enabledSpecified
    {
      get { return _is_shuffle_enabled != null; }
      set { if (value == (_is_shuffle_enabled == null)) _is_shuffle_enabled = value ? this.is_shuffle_enabled : (bool?)null; }
    }
    private bool ShouldSerializeis_shuffle_enabled() { return is_shuffle_enabledSpecified; }
    private void Resetis_shuffle_enabled() { is_shuffle_enabledSpecified = false; }

    private global::com.cyrodor.galaxie.api.proto.GPlaylistRepeatType.Enum? _repeat_type = new global::com.cyrodor.galaxie.api.proto.GPlaylistRepeatType.Enum?();
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"repeat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::com.cyrodor.galaxie.api.proto.GPlaylistRepeatType.Enum repeat_type
    {
      get { return _repeat_type ?? default(global::com.cyrodor.galaxie.api.proto.GPlaylistRepeatType.Enum); }
      set { _repeat_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool repeat_typeSpecified
    {
      get { return _repeat_type != null; }
      set { if (value == (_repeat_type == null)) _repeat_type = value ? this.repeat_type : (global::com.cyrodor.galaxie.api.proto.GPlaylistRepeatType.Enum?)null; }
    }
    private bool ShouldSerializerepeat_type() { return repeat_typeSpecified; }
    private void Resetrepeat_type() { repeat_typeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

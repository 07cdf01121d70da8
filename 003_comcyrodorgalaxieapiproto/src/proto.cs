/*
 * Defines wire messages for concert channels, playback, watch state, play-duration logging and
 * renting as protobuf-net contracts; the serializer matches fields by ProtoMember number, not by
 * the order members are declared in. Requests pair with a response of the same stem, and most
 * requests carry a session_token as field 1. Optional scalars keep a nullable backing field so
 * "never set" differs from a set default. The getter substitutes a fallback, the Specified flag
 * reports presence, and the ShouldSerialize/Reset pair lets the serializer skip or clear the
 * field. Repeated fields are read-only lists filled in place, and each message keeps an extension
 * object for fields its contract does not name.
 */
namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Response holding zero or more channel records under field 1; an empty list puts nothing on the
  /// wire, so a reply with no channels deserializes to an empty list rather than null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetConcertChannelsResponse")]
  public class GetConcertChannelsResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Created lazily by GetExtensionObject and holds wire fields this contract does not declare,
    /// so they can be written back out unchanged; it stays null until the serializer meets such a
    /// field or asks for one.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Read-only and created up front, so the property never returns null; callers add items to it,
    /// and deserialization appends each decoded element to this same instance instead of replacing
    /// it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GConcertChannel> _concert_channel = new global::System.Collections.Generic.List<GConcertChannel>();
    [global::ProtoBuf.ProtoMember(1, Name=@"concert_channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GConcertChannel> concert_channel {
      get { return _concert_channel; }
    }
    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls; passing the field by ref lets
    /// the helper allocate and store the extension object only when createIfMissing is true,
    /// leaving messages without unknown fields unallocated.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Request to start playback of one concert; session_token and concert_id are required, while
  /// channel, quality, type and logging switch are optional and fall back to defaults on read when
  /// absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayConcertRequest")]
  public class PlayConcertRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    /// <summary>
    /// IsRequired makes the serializer always emit field 1 instead of treating the string as
    /// optional, so the token must be assigned before sending.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }

    private string _concert_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"concert_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string concert_id {
      get { return _concert_id; }
      set { _concert_id = value; }
    }

    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// Repeated enum values encoded as varints; TwosComplement means each value is written as its
    /// plain integer, so a value of 1 costs one byte per element.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private string _concert_channel_id;
    /// <summary>
    /// Optional field 4: the nullable string backing field tracks whether it was ever given,
    /// separately from the value the getter returns.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"concert_channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string concert_channel_id
    {
      // Unset reads as an empty string, so callers cannot tell "absent" from "explicitly empty"
      // through this getter; check concert_channel_idSpecified for that. Assigning null through
      // the setter clears presence.
      get { return _concert_channel_id ?? ""; }
      set { _concert_channel_id = value; }
    }
    /// <summary>
    /// XmlIgnore keeps XmlSerializer from emitting the presence flag as data, and Browsable(false)
    /// hides it from property grids; it exists only for serializers that honour the Specified
    /// naming pattern.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool concert_channel_idSpecified
    {
        get { return _concert_channel_id != null; }
        // Acts only when the requested state differs from the current one. Example: field null and
        // value true, so true == true; it stores the getter's fallback "" and marks the field
        // present. Field holding "abc" and value true leaves it untouched; value false nulls it.
        set { if (value == (_concert_channel_id == null)) _concert_channel_id = value ? this.concert_channel_id : (string)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerialize&lt;Name&gt; before writing the member, so field 4 goes on
    /// the wire only when a value, possibly empty, has been assigned.
    /// </summary>
    private bool ShouldSerializeconcert_channel_id() => concert_channel_idSpecified;
    /// <summary>
    /// Reset&lt;Name&gt; returns the member to the unset state; clearing presence through the
    /// Specified setter nulls the backing field.
    /// </summary>
    private void Resetconcert_channel_id() => concert_channel_idSpecified = false;

    private GVideoQuality.Enum? _video_quality;
    /// <summary>
    /// Field number 7, declared before field 6; wire order follows numbers, not declaration order,
    /// so reordering these members changes nothing on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"video_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GVideoQuality.Enum video_quality
    {
      // Unlike the same member in LogConcertDurationRequest, an unset quality reads as FHD here
      // rather than the enum's zero value; since ShouldSerialize still reports false, FHD is never
      // sent unless assigned.
      get { return _video_quality ?? GVideoQuality.Enum.FHD; }
      set { _video_quality = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_qualitySpecified
    {
        get { return _video_quality != null; }
        // Setting the flag true on an unset field stores the fallback: _video_quality goes from
        // null to FHD, so the next write sends FHD explicitly.
        set { if (value == (_video_quality == null)) _video_quality = value ? this.video_quality : (GVideoQuality.Enum?)null; }
    }
    private bool ShouldSerializevideo_quality() => video_qualitySpecified;
    private void Resetvideo_quality() => video_qualitySpecified = false;

    private GVideoType.Enum? _video_type;
    /// <summary>
    /// Field 6, with fallback OD when unset; as with quality, the fallback is only sent after it
    /// has been assigned or the Specified flag has been set to true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"video_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GVideoType.Enum video_type
    {
      // Returning OD when null means reads never throw on an absent value; presence must be
      // checked through video_typeSpecified.
      get { return _video_type ?? GVideoType.Enum.OD; }
      set { _video_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_typeSpecified
    {
        get { return _video_type != null; }
        set { if (value == (_video_type == null)) _video_type = value ? this.video_type : (GVideoType.Enum?)null; }
    }
    private bool ShouldSerializevideo_type() => video_typeSpecified;
    private void Resetvideo_type() => video_typeSpecified = false;

    /// <summary>
    /// Nullable so that an explicit false is distinguishable from never set; only an assigned
    /// value, true or false, is serialized.
    /// </summary>
    private bool? _disable_log_event;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"disable_log_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool disable_log_event
    {
      get { return _disable_log_event ?? default; }
      set { _disable_log_event = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool disable_log_eventSpecified
    {
        get { return _disable_log_event != null; }
        set { if (value == (_disable_log_event == null)) _disable_log_event = value ? this.disable_log_event : (bool?)null; }
    }
    private bool ShouldSerializedisable_log_event() => disable_log_eventSpecified;
    private void Resetdisable_log_event() => disable_log_eventSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same lazy extension storage as the other messages; the field is declared after the members
    /// here, which has no effect on serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Reply to a playback request, carrying the available stream links as a repeated field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayConcertResponse")]
  public class PlayConcertResponse : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Filled by the deserializer one element per occurrence of field 1; it keeps the order in
    /// which elements arrived on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GMimeTypeLink> _mime_type_link = new global::System.Collections.Generic.List<GMimeTypeLink>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mime_type_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GMimeTypeLink> mime_type_link {
      get { return _mime_type_link; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Request recording a viewer's watch state for a concert; all three fields are required,
  /// including the nested watched-info message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetConcertWatchedInfoRequest")]
  public class SetConcertWatchedInfoRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }

    private string _concert_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"concert_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string concert_id {
      get { return _concert_id; }
      set { _concert_id = value; }
    }

    private GConcert.WatchedInfo _watched_info;
    /// <summary>
    /// Nested message written as a length-delimited field 3; being required, it is always emitted
    /// when the request is serialized.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"watched_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GConcert.WatchedInfo watched_info {
      get { return _watched_info; }
      set { _watched_info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Acknowledgement whose only field is optional, so a reply with no success value decodes with
  /// success reading false and successSpecified false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetConcertWatchedInfoResponse")]
  public class SetConcertWatchedInfoResponse : global::ProtoBuf.IExtensible {
    private bool? _success;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool success
    {
      // Falls back to false when the reply did not carry field 1; use successSpecified to tell an
      // absent result from an explicit false.
      get { return _success ?? default; }
      set { _success = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool successSpecified
    {
        get { return _success != null; }
        // Presence toggle: true on an unset field stores false explicitly, and false on a set
        // field nulls it so nothing is written.
        set { if (value == (_success == null)) _success = value ? this.success : (bool?)null; }
    }
    private bool ShouldSerializesuccess() => successSpecified;
    private void Resetsuccess() => successSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Paged request for the items of one channel; besides the paging parameters it carries a
  /// required sort column and selection, both enums nested inside this class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetConcertChannelItemsRequest")]
  public class GetConcertChannelItemsRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }

    private string _channel_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string channel_id {
      get { return _channel_id; }
      set { _channel_id = value; }
    }

    private GPaginatedListQueryParam _param;
    /// <summary>
    /// Required nested paging message; it is serialized as field 3 with its own length prefix.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedListQueryParam param {
      get { return _param; }
      set { _param = value; }
    }

    private GetConcertChannelItemsRequest.GSortColumn.Enum _sort_column;
    /// <summary>
    /// Required enum field 4; an unassigned value is ARTIST_NAME (0), the enum default, and is
    /// still written because the field is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"sort_column", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GetConcertChannelItemsRequest.GSortColumn.Enum sort_column {
      get { return _sort_column; }
      set { _sort_column = value; }
    }

    private GetConcertChannelItemsRequest.GSelection.Enum _selection;
    /// <summary>
    /// Required field 5; left unassigned it holds FEATURED (0) and is sent as such, so a caller
    /// wanting ALL must set it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"selection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GetConcertChannelItemsRequest.GSelection.Enum selection {
      get { return _selection; }
      set { _selection = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Wrapper contract whose only purpose is to scope the Enum type; it has no data fields of its
    /// own beyond extension storage.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSortColumn")]
    public class GSortColumn : global::ProtoBuf.IExtensible {
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      /// <summary>
      /// Names and values are fixed by the ProtoEnum attributes; the numbers are what travels on
      /// the wire, so renaming a member is harmless but renumbering it breaks compatibility.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_NAME", Value=0)]
        ARTIST_NAME = 0,
              
        [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_TITLE", Value=1)]
        VIDEO_TITLE = 1
      }
  
    }

    /// <summary>
    /// Second wrapper contract, scoping the selection enum in the same way as GSortColumn.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSelection")]
    public class GSelection : global::ProtoBuf.IExtensible {
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      [global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum
      {
            
        /// <summary>
        /// FEATURED is value 0, so it is also what an unassigned selection holds.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"FEATURED", Value=0)]
        FEATURED = 0,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ALL", Value=1)]
        ALL = 1
      }
  
    }

  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Reply to a channel-items request; the page of results arrives as one required nested list
  /// message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetConcertChannelItemsResponse")]
  public class GetConcertChannelItemsResponse : global::ProtoBuf.IExtensible {
    private GPaginatedList _list;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedList list {
      get { return _list; }
      set { _list = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Lookup of one or more concerts by id; ids are repeated, so several concerts can be requested
  /// in one call, together with optional data options.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetConcertByIdRequest")]
  public class GetConcertByIdRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }

    /// <summary>
    /// Repeated string field 2; each added id is written as its own occurrence of field 2, and an
    /// empty list sends no ids at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> id {
      get { return _id; }
    }

    /// <summary>
    /// Repeated data options, encoded as varints in the same way as PlayConcertRequest.data_option.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Reply listing the concerts found; the element count depends on the server and need not match
  /// the number of ids requested.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetConcertByIdResponse")]
  public class GetConcertByIdResponse : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<GConcert> _concert = new global::System.Collections.Generic.List<GConcert>();
    [global::ProtoBuf.ProtoMember(1, Name=@"concert", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GConcert> concert {
      get { return _concert; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Play-duration log entry sent for a concert; required fields give identity, event time, seconds
  /// played, stop reason and video type, while current time, play source, channel, quality, resume
  /// and seek flags are optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LogConcertDurationRequest")]
  public class LogConcertDurationRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }

    private string _concert_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"concert_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string concert_id {
      get { return _concert_id; }
      set { _concert_id = value; }
    }

    private string _event_time;
    /// <summary>
    /// Time values travel as plain strings; the contract imposes no format on them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string event_time {
      get { return _event_time; }
      set { _event_time = value; }
    }

    /// <summary>
    /// Optional string field 4, following the same null-for-absent pattern as concert_channel_id.
    /// </summary>
    private string _current_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"current_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string current_time
    {
      // Unset reads as an empty string; presence must be checked through current_timeSpecified.
      get { return _current_time ?? ""; }
      set { _current_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool current_timeSpecified
    {
        get { return _current_time != null; }
        // True on an unset field stores "" and marks it present, so an empty string would then be
        // sent as field 4.
        set { if (value == (_current_time == null)) _current_time = value ? this.current_time : (string)null; }
    }
    private bool ShouldSerializecurrent_time() => current_timeSpecified;
    private void Resetcurrent_time() => current_timeSpecified = false;

    private int _duration_played_sec;
    /// <summary>
    /// Required int with TwosComplement varint encoding: 90 fits in one byte, 300 takes two, and a
    /// negative value would take ten bytes because it is sign-extended to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"duration_played_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int duration_played_sec {
      get { return _duration_played_sec; }
      set { _duration_played_sec = value; }
    }

    private GStopReason.Enum _stopReason;
    /// <summary>
    /// Required enum field 6; an unassigned reason holds the enum's zero value and is still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"stopReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GStopReason.Enum stopReason {
      get { return _stopReason; }
      set { _stopReason = value; }
    }

    private GVideoPlaySource.Enum? _videoPlaySource;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"videoPlaySource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GVideoPlaySource.Enum videoPlaySource
    {
      // Unset source reads as the enum's zero value, which is indistinguishable from an explicit
      // zero except through videoPlaySourceSpecified.
      get { return _videoPlaySource ?? default; }
      set { _videoPlaySource = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool videoPlaySourceSpecified
    {
        get { return _videoPlaySource != null; }
        set { if (value == (_videoPlaySource == null)) _videoPlaySource = value ? this.videoPlaySource : (GVideoPlaySource.Enum?)null; }
    }
    private bool ShouldSerializevideoPlaySource() => videoPlaySourceSpecified;
    private void ResetvideoPlaySource() => videoPlaySourceSpecified = false;

    private string _concert_channel_id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"concert_channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string concert_channel_id
    {
      get { return _concert_channel_id ?? ""; }
      set { _concert_channel_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool concert_channel_idSpecified
    {
        get { return _concert_channel_id != null; }
        set { if (value == (_concert_channel_id == null)) _concert_channel_id = value ? this.concert_channel_id : (string)null; }
    }
    private bool ShouldSerializeconcert_channel_id() => concert_channel_idSpecified;
    private void Resetconcert_channel_id() => concert_channel_idSpecified = false;

    private GVideoQuality.Enum? _video_quality;
    /// <summary>
    /// Optional here, numbered 10 rather than 7 as in PlayConcertRequest; field numbers are per
    /// message, so the two do not conflict.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"video_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GVideoQuality.Enum video_quality
    {
      // Falls back to the enum's zero value, not FHD as PlayConcertRequest does, so the same unset
      // field reads differently on the two messages.
      get { return _video_quality ?? default; }
      set { _video_quality = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_qualitySpecified
    {
        get { return _video_quality != null; }
        set { if (value == (_video_quality == null)) _video_quality = value ? this.video_quality : (GVideoQuality.Enum?)null; }
    }
    private bool ShouldSerializevideo_quality() => video_qualitySpecified;
    private void Resetvideo_quality() => video_qualitySpecified = false;

    private GVideoType.Enum _video_type;
    /// <summary>
    /// Unlike in PlayConcertRequest, video_type is required here and has no nullable backing, so it
    /// is always written, as its zero value if never assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"video_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GVideoType.Enum video_type {
      get { return _video_type; }
      set { _video_type = value; }
    }

    /// <summary>
    /// Optional flag; false is sent only when explicitly assigned.
    /// </summary>
    private bool? _is_resumed;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"is_resumed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_resumed
    {
      get { return _is_resumed ?? default; }
      set { _is_resumed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_resumedSpecified
    {
        get { return _is_resumed != null; }
        set { if (value == (_is_resumed == null)) _is_resumed = value ? this.is_resumed : (bool?)null; }
    }
    private bool ShouldSerializeis_resumed() => is_resumedSpecified;
    private void Resetis_resumed() => is_resumedSpecified = false;

    /// <summary>
    /// Optional flag with the same presence handling as is_resumed; reading it when absent yields
    /// false.
    /// </summary>
    private bool? _has_seeked;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"has_seeked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool has_seeked
    {
      get { return _has_seeked ?? default; }
      set { _has_seeked = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool has_seekedSpecified
    {
        get { return _has_seeked != null; }
        set { if (value == (_has_seeked == null)) _has_seeked = value ? this.has_seeked : (bool?)null; }
    }
    private bool ShouldSerializehas_seeked() => has_seekedSpecified;
    private void Resethas_seeked() => has_seekedSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Acknowledgement for a duration log entry; unlike SetConcertWatchedInfoResponse its flag is
  /// required, so it always appears on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LogConcertDurationResponse")]
  public class LogConcertDurationResponse : global::ProtoBuf.IExtensible {
    private bool _response_flag;
    /// <summary>
    /// Required bool, so false is written explicitly rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"response_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool response_flag {
      get { return _response_flag; }
      set { _response_flag = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Paged request for the caller's rented list; only the session token and the paging parameters
  /// are sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RentingGetRentedListRequest")]
  public class RentingGetRentedListRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }

    private GPaginatedListQueryParam _param;
    /// <summary>
    /// Required nested paging message sent as field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedListQueryParam param {
      get { return _param; }
      set { _param = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Reply carrying one page of rented entries as a required nested list message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RentingGetRentedListResponse")]
  public class RentingGetRentedListResponse : global::ProtoBuf.IExtensible {
    private GPaginatedList _list;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedList list {
      get { return _list; }
      set { _list = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Request to rent one item by id at a chosen quality; all three fields are required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RentingAddToRentedRequest")]
  public class RentingAddToRentedRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }

    private string _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private GVideoQuality.Enum _video_quality;
    /// <summary>
    /// Required here, so an unassigned quality is sent as the enum's zero value rather than being
    /// omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"video_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GVideoQuality.Enum video_quality {
      get { return _video_quality; }
      set { _video_quality = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Reply returning the resulting rental record as a required nested message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RentingAddToRentedResponse")]
  public class RentingAddToRentedResponse : global::ProtoBuf.IExtensible {
    private GRented _rented;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rented", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GRented rented {
      get { return _rented; }
      set { _rented = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

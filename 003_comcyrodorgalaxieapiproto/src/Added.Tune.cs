// Tuning a channel, next songs, likes, sharing and play logs.
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// What the user did that asks for the next songs.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GNextSongAction")]
  public partial class GNextSongAction : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The class declares no fields of its own and serves as the scope for Enum. As a message it
    /// serializes to nothing unless it holds unknown fields kept through the extension object
    /// below.
    /// </summary>
    public GNextSongAction() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Extensible.GetExtensionObject creates the store lazily. With createIfMissing false it
    /// returns the current value, which stays null until an unknown field is read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// The integers in ProtoEnum Value are what travel on the wire, so renumbering a member changes
    /// what peers decode. NEXT is 0, so it is the value every GNextSongAction.Enum getter in this
    /// file returns when its field is unset.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum {
      [global::ProtoBuf.ProtoEnum(Name=@"NEXT", Value=0)]
      NEXT = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"SKIP", Value=1)]
      SKIP = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"BAN_SONG", Value=2)]
      BAN_SONG = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"BAN_ARTIST", Value=3)]
      BAN_ARTIST = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"BAN_ALBUM", Value=4)]
      BAN_ALBUM = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"SKIP_ERROR", Value=5)]
      SKIP_ERROR = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"SKIP_NOT_PLAYED", Value=6)]
      SKIP_NOT_PLAYED = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"SMART_TUNE", Value=7)]
      SMART_TUNE = 7
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TuneStationRequest")]
  public partial class TuneStationRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The session token and the channel id are both required fields, so both are written on every
    /// serialization. The other members are optional and travel only when set.
    /// </summary>
    public TuneStationRequest() {}
    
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
    /// <summary>
    /// The nullable backing field records whether a count was given. The getter turns null into 0,
    /// so 0 from num_next_items means either "asked for none" or "did not say", and only
    /// num_next_itemsSpecified tells them apart.
    /// </summary>
    private int? _num_next_items;
    /// <summary>
    /// TwosComplement writes the int as an ordinary varint. A count of 5 takes one byte, but a
    /// negative count takes ten, because negative values are sign-extended to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num_next_items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num_next_items {
      get { return _num_next_items ?? default(int); }
      set { _num_next_items = value; }
    }
    /// <summary>
    /// On a fresh request, setting num_next_itemsSpecified to true stores this.num_next_items,
    /// which is 0, so an explicit zero is then sent. Setting it to false drops any stored count
    /// back to null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool num_next_itemsSpecified {
      get { return _num_next_items != null; }
      set { if (value == (_num_next_items == null)) _num_next_items = value ? this.num_next_items : (int?)null; }
    }
    /// <summary>
    /// protobuf-net consults this before writing field 3, so an unset count is left off the wire
    /// rather than being sent as 0.
    /// </summary>
    private bool ShouldSerializenum_next_items() { return num_next_itemsSpecified; }
    private void Resetnum_next_items() { num_next_itemsSpecified = false; }

    /// <summary>
    /// num_previous_items works the same way under field 4: 0 stands for both an unset count and an
    /// explicit zero until num_previous_itemsSpecified is checked.
    /// </summary>
    private int? _num_previous_items;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num_previous_items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num_previous_items {
      get { return _num_previous_items ?? default(int); }
      set { _num_previous_items = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool num_previous_itemsSpecified {
      get { return _num_previous_items != null; }
      set { if (value == (_num_previous_items == null)) _num_previous_items = value ? this.num_previous_items : (int?)null; }
    }
    private bool ShouldSerializenum_previous_items() { return num_previous_itemsSpecified; }
    private void Resetnum_previous_items() { num_previous_itemsSpecified = false; }

    private string _client_time;
    /// <summary>
    /// client_time is a free string, and nothing in this class checks its format. The getter
    /// returns "" when the field was never set, and nothing is written for it then.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string client_time {
      get { return _client_time ?? ""; }
      set { _client_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_timeSpecified {
      get { return _client_time != null; }
      set { if (value == (_client_time == null)) _client_time = value ? this.client_time : null; }
    }
    private bool ShouldSerializeclient_time() { return client_timeSpecified; }
    private void Resetclient_time() { client_timeSpecified = false; }

    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// Options are field 6 in this message. Each option goes out under its own tag, and reading
    /// into an existing instance appends to the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    /// <summary>
    /// The quality is held as a nullable enum. When it is unset, the getter yields the
    /// GAudioQuality.Enum member whose value is 0, whichever member that is.
    /// </summary>
    private GAudioQuality.Enum? _audio_quality;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"audio_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GAudioQuality.Enum audio_quality {
      get { return _audio_quality ?? default(GAudioQuality.Enum); }
      set { _audio_quality = value; }
    }
    /// <summary>
    /// On a fresh request, audio_qualitySpecified = true copies that zero member into the field, so
    /// it is then sent explicitly. Setting it to false returns the field to null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool audio_qualitySpecified {
      get { return _audio_quality != null; }
      set { if (value == (_audio_quality == null)) _audio_quality = value ? this.audio_quality : (GAudioQuality.Enum?)null; }
    }
    private bool ShouldSerializeaudio_quality() { return audio_qualitySpecified; }
    private void Resetaudio_quality() { audio_qualitySpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TuneStationResponse")]
  public partial class TuneStationResponse : global::ProtoBuf.IExtensible {
    public TuneStationResponse() {}
    
    /// <summary>
    /// The playlist is a sub-message that is null whenever the reply left out field 1, so callers
    /// check it before reading songs.
    /// </summary>
    private GPlaylist _playlist = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPlaylist playlist {
      get { return _playlist; }
      set { _playlist = value; }
    }
    private string _tuned_token;
    /// <summary>
    /// The token is optional in this reply. A reader that gets "" from tuned_token should check
    /// tuned_tokenSpecified to know whether the server sent one at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tuned_token {
      get { return _tuned_token ?? ""; }
      set { _tuned_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tuned_tokenSpecified {
      get { return _tuned_token != null; }
      set { if (value == (_tuned_token == null)) _tuned_token = value ? this.tuned_token : null; }
    }
    private bool ShouldSerializetuned_token() { return tuned_tokenSpecified; }
    private void Resettuned_token() { tuned_tokenSpecified = false; }

    private int? _num_skips_left;
    /// <summary>
    /// A 0 from num_skips_left is ambiguous in the same way: "no skips left" and "not sent" both
    /// read 0, and only num_skips_leftSpecified separates them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num_skips_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num_skips_left {
      get { return _num_skips_left ?? default(int); }
      set { _num_skips_left = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool num_skips_leftSpecified {
      get { return _num_skips_left != null; }
      set { if (value == (_num_skips_left == null)) _num_skips_left = value ? this.num_skips_left : (int?)null; }
    }
    private bool ShouldSerializenum_skips_left() { return num_skips_leftSpecified; }
    private void Resetnum_skips_left() { num_skips_leftSpecified = false; }

    /// <summary>
    /// yyyy-MM-ddTHH:mm:ss; empty when a skip is available now.
    /// </summary>
    private string _next_available_skip_time;
    /// <summary>
    /// The string is not parsed in this class. The getter also returns "" when field 4 is absent,
    /// so the empty case described above cannot be told from "not sent" without
    /// next_available_skip_timeSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"next_available_skip_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string next_available_skip_time {
      get { return _next_available_skip_time ?? ""; }
      set { _next_available_skip_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool next_available_skip_timeSpecified {
      get { return _next_available_skip_time != null; }
      set { if (value == (_next_available_skip_time == null)) _next_available_skip_time = value ? this.next_available_skip_time : null; }
    }
    private bool ShouldSerializenext_available_skip_time() { return next_available_skip_timeSpecified; }
    private void Resetnext_available_skip_time() { next_available_skip_timeSpecified = false; }

    private GChannel _channel = null;
    /// <summary>
    /// The channel is field 5 in this reply and null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GChannel channel {
      get { return _channel; }
      set { _channel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNextSongsRequest")]
  public partial class GetNextSongsRequest : global::ProtoBuf.IExtensible {
    public GetNextSongsRequest() {}
    
    /// <summary>
    /// Asks for more songs within a tuned channel. The session token and tuned_token are the only
    /// required fields; all others travel only when set.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _tuned_token;
    /// <summary>
    /// tuned_token is required in this request but optional in the replies in this file. A value
    /// taken from a reply getter where the field was absent comes through as "", and that empty
    /// string is what gets sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tuned_token {
      get { return _tuned_token; }
      set { _tuned_token = value; }
    }
    private GNextSongAction.Enum? _action;
    /// <summary>
    /// When action is unset, the getter returns NEXT, the 0 member. An explicit NEXT and no action
    /// therefore read the same; they differ only in actionSpecified, and only the explicit one is
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GNextSongAction.Enum action {
      get { return _action ?? default(GNextSongAction.Enum); }
      set { _action = value; }
    }
    /// <summary>
    /// Trace: action = SKIP stores 1. actionSpecified = false then sees false == false and stores
    /// null, so action reads NEXT again and nothing goes out for field 3.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool actionSpecified {
      get { return _action != null; }
      set { if (value == (_action == null)) _action = value ? this.action : (GNextSongAction.Enum?)null; }
    }
    private bool ShouldSerializeaction() { return actionSpecified; }
    private void Resetaction() { actionSpecified = false; }

    private int? _num_next_items;
    /// <summary>
    /// Because action takes field 3 here, num_next_items is field 4 and num_previous_items field 5,
    /// one higher than in TuneStationRequest, so the two requests cannot share a field map.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num_next_items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num_next_items {
      get { return _num_next_items ?? default(int); }
      set { _num_next_items = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool num_next_itemsSpecified {
      get { return _num_next_items != null; }
      set { if (value == (_num_next_items == null)) _num_next_items = value ? this.num_next_items : (int?)null; }
    }
    private bool ShouldSerializenum_next_items() { return num_next_itemsSpecified; }
    private void Resetnum_next_items() { num_next_itemsSpecified = false; }

    private int? _num_previous_items;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"num_previous_items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num_previous_items {
      get { return _num_previous_items ?? default(int); }
      set { _num_previous_items = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool num_previous_itemsSpecified {
      get { return _num_previous_items != null; }
      set { if (value == (_num_previous_items == null)) _num_previous_items = value ? this.num_previous_items : (int?)null; }
    }
    private bool ShouldSerializenum_previous_items() { return num_previous_itemsSpecified; }
    private void Resetnum_previous_items() { num_previous_itemsSpecified = false; }

    private string _client_time;
    /// <summary>
    /// client_time is field 6 in this request. As elsewhere its format is not checked, and an unset
    /// value reads as "" and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string client_time {
      get { return _client_time ?? ""; }
      set { _client_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_timeSpecified {
      get { return _client_time != null; }
      set { if (value == (_client_time == null)) _client_time = value ? this.client_time : null; }
    }
    private bool ShouldSerializeclient_time() { return client_timeSpecified; }
    private void Resetclient_time() { client_timeSpecified = false; }

    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// Options are field 7 in this message. As in the other requests, the list is never null, and
    /// an empty list adds nothing to the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }

    /// <summary>
    /// The song_position of the last item the client holds.
    /// </summary>
    private string _song_position;
    /// <summary>
    /// The position is a plain string, so any ordering or comparison of positions is left to the
    /// receiver. An unset value reads as "" and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"song_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string song_position {
      get { return _song_position ?? ""; }
      set { _song_position = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool song_positionSpecified {
      get { return _song_position != null; }
      set { if (value == (_song_position == null)) _song_position = value ? this.song_position : null; }
    }
    private bool ShouldSerializesong_position() { return song_positionSpecified; }
    private void Resetsong_position() { song_positionSpecified = false; }

    private GAudioQuality.Enum? _audio_quality;
    /// <summary>
    /// audio_quality is field 9 here and behaves as in TuneStationRequest: the zero member when
    /// unset, written only when present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"audio_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GAudioQuality.Enum audio_quality {
      get { return _audio_quality ?? default(GAudioQuality.Enum); }
      set { _audio_quality = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool audio_qualitySpecified {
      get { return _audio_quality != null; }
      set { if (value == (_audio_quality == null)) _audio_quality = value ? this.audio_quality : (GAudioQuality.Enum?)null; }
    }
    private bool ShouldSerializeaudio_quality() { return audio_qualitySpecified; }
    private void Resetaudio_quality() { audio_qualitySpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNextSongsResponse")]
  public partial class GetNextSongsResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Fields 1 to 4 match TuneStationResponse in type and number. Here the favorites summary takes
    /// 5 and the channel moves to 6, so a reader written for one reply misreads the channel of the
    /// other.
    /// </summary>
    public GetNextSongsResponse() {}
    
    private GPlaylist _playlist = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPlaylist playlist {
      get { return _playlist; }
      set { _playlist = value; }
    }
    private string _tuned_token;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tuned_token {
      get { return _tuned_token ?? ""; }
      set { _tuned_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tuned_tokenSpecified {
      get { return _tuned_token != null; }
      set { if (value == (_tuned_token == null)) _tuned_token = value ? this.tuned_token : null; }
    }
    private bool ShouldSerializetuned_token() { return tuned_tokenSpecified; }
    private void Resettuned_token() { tuned_tokenSpecified = false; }

    private int? _num_skips_left;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num_skips_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num_skips_left {
      get { return _num_skips_left ?? default(int); }
      set { _num_skips_left = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool num_skips_leftSpecified {
      get { return _num_skips_left != null; }
      set { if (value == (_num_skips_left == null)) _num_skips_left = value ? this.num_skips_left : (int?)null; }
    }
    private bool ShouldSerializenum_skips_left() { return num_skips_leftSpecified; }
    private void Resetnum_skips_left() { num_skips_leftSpecified = false; }

    private string _next_available_skip_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"next_available_skip_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string next_available_skip_time {
      get { return _next_available_skip_time ?? ""; }
      set { _next_available_skip_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool next_available_skip_timeSpecified {
      get { return _next_available_skip_time != null; }
      set { if (value == (_next_available_skip_time == null)) _next_available_skip_time = value ? this.next_available_skip_time : null; }
    }
    private bool ShouldSerializenext_available_skip_time() { return next_available_skip_timeSpecified; }
    private void Resetnext_available_skip_time() { next_available_skip_timeSpecified = false; }

    private GFavoritesSummary _profile_favorites_summary = null;
    /// <summary>
    /// The favorites summary is null when omitted. SetLikeStatusResponse carries the same type
    /// under field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"profile_favorites_summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GFavoritesSummary profile_favorites_summary {
      get { return _profile_favorites_summary; }
      set { _profile_favorites_summary = value; }
    }
    private GChannel _channel = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GChannel channel {
      get { return _channel; }
      set { _channel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetLikeStatusRequest")]
  public partial class SetLikeStatusRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Names its target by id, which is required field 2 beside the token. Every other member is
    /// optional and is written only once its Specified property is true.
    /// </summary>
    public SetLikeStatusRequest() {}
    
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
    private GLikeStatus.Enum? _like_status;
    /// <summary>
    /// An unset like_status reads as the GLikeStatus.Enum member with value 0 and is not written,
    /// so check like_statusSpecified before acting on the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"like_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GLikeStatus.Enum like_status {
      get { return _like_status ?? default(GLikeStatus.Enum); }
      set { _like_status = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool like_statusSpecified {
      get { return _like_status != null; }
      set { if (value == (_like_status == null)) _like_status = value ? this.like_status : (GLikeStatus.Enum?)null; }
    }
    private bool ShouldSerializelike_status() { return like_statusSpecified; }
    private void Resetlike_status() { like_statusSpecified = false; }

    private GLikeableType.Enum? _likeable_type;
    /// <summary>
    /// likeable_type follows the same rule with GLikeableType.Enum: the zero member when unset, and
    /// nothing on the wire until it is set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"likeable_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GLikeableType.Enum likeable_type {
      get { return _likeable_type ?? default(GLikeableType.Enum); }
      set { _likeable_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool likeable_typeSpecified {
      get { return _likeable_type != null; }
      set { if (value == (_likeable_type == null)) _likeable_type = value ? this.likeable_type : (GLikeableType.Enum?)null; }
    }
    private bool ShouldSerializelikeable_type() { return likeable_typeSpecified; }
    private void Resetlikeable_type() { likeable_typeSpecified = false; }

    private string _channel_id;
    /// <summary>
    /// channel_id is optional here, unlike in TuneStationRequest and GetShareTextRequest, where it
    /// is required. A "" from the getter may only mean it was not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string channel_id {
      get { return _channel_id ?? ""; }
      set { _channel_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool channel_idSpecified {
      get { return _channel_id != null; }
      set { if (value == (_channel_id == null)) _channel_id = value ? this.channel_id : null; }
    }
    private bool ShouldSerializechannel_id() { return channel_idSpecified; }
    private void Resetchannel_id() { channel_idSpecified = false; }

    private bool? _is_playing;
    /// <summary>
    /// The bool is written as a varint 0 or 1. The getter gives false when unset, so a false value
    /// alone does not show whether is_playing was sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_playing", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_playing {
      get { return _is_playing ?? default(bool); }
      set { _is_playing = value; }
    }
    /// <summary>
    /// On a fresh request, is_playingSpecified = true stores false explicitly and it is then
    /// written. is_playing = true followed by is_playingSpecified = false clears it back to null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_playingSpecified {
      get { return _is_playing != null; }
      set { if (value == (_is_playing == null)) _is_playing = value ? this.is_playing : (bool?)null; }
    }
    private bool ShouldSerializeis_playing() { return is_playingSpecified; }
    private void Resetis_playing() { is_playingSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetLikeStatusResponse")]
  public partial class SetLikeStatusResponse : global::ProtoBuf.IExtensible {
    public SetLikeStatusResponse() {}
    
    /// <summary>
    /// Each GChannel is written as its own field-1 sub-message. The list is empty when none were
    /// sent, never null, and reading into a filled instance appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GChannel> _affected_channel = new global::System.Collections.Generic.List<GChannel>();
    [global::ProtoBuf.ProtoMember(1, Name=@"affected_channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GChannel> affected_channel {
      get { return _affected_channel; }
    }

    private GFavoritesSummary _profile_favorites_summary = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"profile_favorites_summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GFavoritesSummary profile_favorites_summary {
      get { return _profile_favorites_summary; }
      set { _profile_favorites_summary = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetShareTextRequest")]
  public partial class GetShareTextRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both the session token and the channel id are required, so both are written every time.
    /// </summary>
    public GetShareTextRequest() {}
    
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetShareTextResponse")]
  public partial class GetShareTextResponse : global::ProtoBuf.IExtensible {
    public GetShareTextResponse() {}
    
    private string _share_text;
    /// <summary>
    /// share_text and url are both optional. Each reads as "" when absent, and its Specified
    /// property tells whether it was actually sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"share_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string share_text {
      get { return _share_text ?? ""; }
      set { _share_text = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool share_textSpecified {
      get { return _share_text != null; }
      set { if (value == (_share_text == null)) _share_text = value ? this.share_text : null; }
    }
    private bool ShouldSerializeshare_text() { return share_textSpecified; }
    private void Resetshare_text() { share_textSpecified = false; }

    private string _url;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string url {
      get { return _url ?? ""; }
      set { _url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool urlSpecified {
      get { return _url != null; }
      set { if (value == (_url == null)) _url = value ? this.url : null; }
    }
    private bool ShouldSerializeurl() { return urlSpecified; }
    private void Reseturl() { urlSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSkipLimitConfigurationRequest")]
  public partial class GetSkipLimitConfigurationRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries only the required session token. The configuration comes back in the reply below.
    /// </summary>
    public GetSkipLimitConfigurationRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSkipLimitConfigurationResponse")]
  public partial class GetSkipLimitConfigurationResponse : global::ProtoBuf.IExtensible {
    public GetSkipLimitConfigurationResponse() {}
    
    private bool? _is_limited_per_channel;
    /// <summary>
    /// is_limited_per_channel reads false when unset, the same as an explicit false;
    /// is_limited_per_channelSpecified separates the two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_limited_per_channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_limited_per_channel {
      get { return _is_limited_per_channel ?? default(bool); }
      set { _is_limited_per_channel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_limited_per_channelSpecified {
      get { return _is_limited_per_channel != null; }
      set { if (value == (_is_limited_per_channel == null)) _is_limited_per_channel = value ? this.is_limited_per_channel : (bool?)null; }
    }
    private bool ShouldSerializeis_limited_per_channel() { return is_limited_per_channelSpecified; }
    private void Resetis_limited_per_channel() { is_limited_per_channelSpecified = false; }

    private int? _limit;
    /// <summary>
    /// limit and duration_min are plain varint ints that read 0 when absent. No range is enforced,
    /// so a negative value is accepted as given and takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limit {
      get { return _limit ?? default(int); }
      set { _limit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool limitSpecified {
      get { return _limit != null; }
      set { if (value == (_limit == null)) _limit = value ? this.limit : (int?)null; }
    }
    private bool ShouldSerializelimit() { return limitSpecified; }
    private void Resetlimit() { limitSpecified = false; }

    private int? _duration_min;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"duration_min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int duration_min {
      get { return _duration_min ?? default(int); }
      set { _duration_min = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool duration_minSpecified {
      get { return _duration_min != null; }
      set { if (value == (_duration_min == null)) _duration_min = value ? this.duration_min : (int?)null; }
    }
    private bool ShouldSerializeduration_min() { return duration_minSpecified; }
    private void Resetduration_min() { duration_minSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// The option chosen in one meta channel category.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMetaChannelCategorySelection")]
  public partial class GMetaChannelCategorySelection : global::ProtoBuf.IExtensible {
    /// <summary>
    /// category_id is required, so it is always written. option_id is optional and is left off the
    /// wire until set.
    /// </summary>
    public GMetaChannelCategorySelection() {}
    
    private string _category_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"category_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string category_id {
      get { return _category_id; }
      set { _category_id = value; }
    }
    private int? _option_id;
    /// <summary>
    /// option_id reads 0 when unset, so a real option numbered 0 can only be told from "none
    /// chosen" through option_idSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"option_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int option_id {
      get { return _option_id ?? default(int); }
      set { _option_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool option_idSpecified {
      get { return _option_id != null; }
      set { if (value == (_option_id == null)) _option_id = value ? this.option_id : (int?)null; }
    }
    private bool ShouldSerializeoption_id() { return option_idSpecified; }
    private void Resetoption_id() { option_idSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SaveMetaChannelOptionsSelectionRequest")]
  public partial class SaveMetaChannelOptionsSelectionRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The session token and channel id are required. The selections are the only repeated part.
    /// </summary>
    public SaveMetaChannelOptionsSelectionRequest() {}
    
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
    /// <summary>
    /// Selections go out as field-3 sub-messages in list order. Nothing here stops two entries for
    /// the same category_id, and reading into a filled instance appends rather than replaces.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GMetaChannelCategorySelection> _selection = new global::System.Collections.Generic.List<GMetaChannelCategorySelection>();
    [global::ProtoBuf.ProtoMember(3, Name=@"selection", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GMetaChannelCategorySelection> selection {
      get { return _selection; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SaveMetaChannelOptionsSelectionResponse")]
  public partial class SaveMetaChannelOptionsSelectionResponse : global::ProtoBuf.IExtensible {
    public SaveMetaChannelOptionsSelectionResponse() {}
    
    /// <summary>
    /// The meta channel with its new selection.
    /// </summary>
    private GChannel _meta_channel_info = null;
    /// <summary>
    /// Null when field 1 is absent. With DefaultValue(null), a null channel writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"meta_channel_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GChannel meta_channel_info {
      get { return _meta_channel_info; }
      set { _meta_channel_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSongPlayEvent")]
  public partial class GSongPlayEvent : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Every field of this event is optional, so an event with nothing set serializes to zero
    /// bytes. Each getter hides absence behind "", 0, false or the enum's zero member, so the
    /// Specified properties are the only record of what was set.
    /// </summary>
    public GSongPlayEvent() {}
    
    private string _tuned_token;
    /// <summary>
    /// tuned_token, client_time and play_session_id take fields 1 to 3, the same names and numbers
    /// they have in GTuneEvent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tuned_token {
      get { return _tuned_token ?? ""; }
      set { _tuned_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tuned_tokenSpecified {
      get { return _tuned_token != null; }
      set { if (value == (_tuned_token == null)) _tuned_token = value ? this.tuned_token : null; }
    }
    private bool ShouldSerializetuned_token() { return tuned_tokenSpecified; }
    private void Resettuned_token() { tuned_tokenSpecified = false; }

    private string _client_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string client_time {
      get { return _client_time ?? ""; }
      set { _client_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_timeSpecified {
      get { return _client_time != null; }
      set { if (value == (_client_time == null)) _client_time = value ? this.client_time : null; }
    }
    private bool ShouldSerializeclient_time() { return client_timeSpecified; }
    private void Resetclient_time() { client_timeSpecified = false; }

    private string _play_session_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"play_session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string play_session_id {
      get { return _play_session_id ?? ""; }
      set { _play_session_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool play_session_idSpecified {
      get { return _play_session_id != null; }
      set { if (value == (_play_session_id == null)) _play_session_id = value ? this.play_session_id : null; }
    }
    private bool ShouldSerializeplay_session_id() { return play_session_idSpecified; }
    private void Resetplay_session_id() { play_session_idSpecified = false; }

    private string _song_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"song_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string song_id {
      get { return _song_id ?? ""; }
      set { _song_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool song_idSpecified {
      get { return _song_id != null; }
      set { if (value == (_song_id == null)) _song_id = value ? this.song_id : null; }
    }
    private bool ShouldSerializesong_id() { return song_idSpecified; }
    private void Resetsong_id() { song_idSpecified = false; }

    private int? _song_duration_sec;
    /// <summary>
    /// song_duration_sec, duration_played_sec and expected_duration_played_sec are independent ints
    /// with nothing relating them. A played time of 45 with a song length of 30 is stored and sent
    /// as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"song_duration_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int song_duration_sec {
      get { return _song_duration_sec ?? default(int); }
      set { _song_duration_sec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool song_duration_secSpecified {
      get { return _song_duration_sec != null; }
      set { if (value == (_song_duration_sec == null)) _song_duration_sec = value ? this.song_duration_sec : (int?)null; }
    }
    private bool ShouldSerializesong_duration_sec() { return song_duration_secSpecified; }
    private void Resetsong_duration_sec() { song_duration_secSpecified = false; }

    private int? _duration_played_sec;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"duration_played_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int duration_played_sec {
      get { return _duration_played_sec ?? default(int); }
      set { _duration_played_sec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool duration_played_secSpecified {
      get { return _duration_played_sec != null; }
      set { if (value == (_duration_played_sec == null)) _duration_played_sec = value ? this.duration_played_sec : (int?)null; }
    }
    private bool ShouldSerializeduration_played_sec() { return duration_played_secSpecified; }
    private void Resetduration_played_sec() { duration_played_secSpecified = false; }

    private int? _expected_duration_played_sec;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"expected_duration_played_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expected_duration_played_sec {
      get { return _expected_duration_played_sec ?? default(int); }
      set { _expected_duration_played_sec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expected_duration_played_secSpecified {
      get { return _expected_duration_played_sec != null; }
      set { if (value == (_expected_duration_played_sec == null)) _expected_duration_played_sec = value ? this.expected_duration_played_sec : (int?)null; }
    }
    private bool ShouldSerializeexpected_duration_played_sec() { return expected_duration_played_secSpecified; }
    private void Resetexpected_duration_played_sec() { expected_duration_played_secSpecified = false; }

    private bool? _is_messaging;
    /// <summary>
    /// is_messaging reads false both when it was sent as false and when it is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_messaging", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_messaging {
      get { return _is_messaging ?? default(bool); }
      set { _is_messaging = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_messagingSpecified {
      get { return _is_messaging != null; }
      set { if (value == (_is_messaging == null)) _is_messaging = value ? this.is_messaging : (bool?)null; }
    }
    private bool ShouldSerializeis_messaging() { return is_messagingSpecified; }
    private void Resetis_messaging() { is_messagingSpecified = false; }

    private GNextSongAction.Enum? _next_song_action;
    /// <summary>
    /// An unset next_song_action reads NEXT. For NEXT to be written, the field must be assigned so
    /// that next_song_actionSpecified is true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"next_song_action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GNextSongAction.Enum next_song_action {
      get { return _next_song_action ?? default(GNextSongAction.Enum); }
      set { _next_song_action = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool next_song_actionSpecified {
      get { return _next_song_action != null; }
      set { if (value == (_next_song_action == null)) _next_song_action = value ? this.next_song_action : (GNextSongAction.Enum?)null; }
    }
    private bool ShouldSerializenext_song_action() { return next_song_actionSpecified; }
    private void Resetnext_song_action() { next_song_actionSpecified = false; }

    private GPlayoutAction.Enum? _playout_action;
    /// <summary>
    /// playout_action follows the same rule with GPlayoutAction.Enum: the zero member when unset,
    /// written only when set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"playout_action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPlayoutAction.Enum playout_action {
      get { return _playout_action ?? default(GPlayoutAction.Enum); }
      set { _playout_action = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool playout_actionSpecified {
      get { return _playout_action != null; }
      set { if (value == (_playout_action == null)) _playout_action = value ? this.playout_action : (GPlayoutAction.Enum?)null; }
    }
    private bool ShouldSerializeplayout_action() { return playout_actionSpecified; }
    private void Resetplayout_action() { playout_actionSpecified = false; }

    private GAudioQuality.Enum? _audio_quality;
    /// <summary>
    /// audio_quality is field 11 in this event. As in the requests, it is left off the wire until
    /// set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"audio_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GAudioQuality.Enum audio_quality {
      get { return _audio_quality ?? default(GAudioQuality.Enum); }
      set { _audio_quality = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool audio_qualitySpecified {
      get { return _audio_quality != null; }
      set { if (value == (_audio_quality == null)) _audio_quality = value ? this.audio_quality : (GAudioQuality.Enum?)null; }
    }
    private bool ShouldSerializeaudio_quality() { return audio_qualitySpecified; }
    private void Resetaudio_quality() { audio_qualitySpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GTuneEvent")]
  public partial class GTuneEvent : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds only the three identifying strings it shares with GSongPlayEvent, all optional.
    /// LogPlayEventsRequest uses this type for both start and stop events.
    /// </summary>
    public GTuneEvent() {}
    
    private string _tuned_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tuned_token {
      get { return _tuned_token ?? ""; }
      set { _tuned_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tuned_tokenSpecified {
      get { return _tuned_token != null; }
      set { if (value == (_tuned_token == null)) _tuned_token = value ? this.tuned_token : null; }
    }
    private bool ShouldSerializetuned_token() { return tuned_tokenSpecified; }
    private void Resettuned_token() { tuned_tokenSpecified = false; }

    private string _client_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string client_time {
      get { return _client_time ?? ""; }
      set { _client_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_timeSpecified {
      get { return _client_time != null; }
      set { if (value == (_client_time == null)) _client_time = value ? this.client_time : null; }
    }
    private bool ShouldSerializeclient_time() { return client_timeSpecified; }
    private void Resetclient_time() { client_timeSpecified = false; }

    private string _play_session_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"play_session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string play_session_id {
      get { return _play_session_id ?? ""; }
      set { _play_session_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool play_session_idSpecified {
      get { return _play_session_id != null; }
      set { if (value == (_play_session_id == null)) _play_session_id = value ? this.play_session_id : null; }
    }
    private bool ShouldSerializeplay_session_id() { return play_session_idSpecified; }
    private void Resetplay_session_id() { play_session_idSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Several play events sent together.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LogPlayEventsRequest")]
  public partial class LogPlayEventsRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// All three event lists can be filled in one request, and any of them may be empty. An empty
    /// list adds nothing to the wire, so a request with no events still carries the token.
    /// </summary>
    public LogPlayEventsRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// Each play event is a field-2 sub-message, and list order is wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GSongPlayEvent> _song_play_event = new global::System.Collections.Generic.List<GSongPlayEvent>();
    [global::ProtoBuf.ProtoMember(2, Name=@"song_play_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GSongPlayEvent> song_play_event {
      get { return _song_play_event; }
    }

    private readonly global::System.Collections.Generic.List<GTuneEvent> _tune_start_event = new global::System.Collections.Generic.List<GTuneEvent>();
    /// <summary>
    /// Start and stop events share GTuneEvent, so only field number 3 versus 4 tells them apart on
    /// the wire. Swapping the numbers would turn starts into stops for the reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"tune_start_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GTuneEvent> tune_start_event {
      get { return _tune_start_event; }
    }

    private readonly global::System.Collections.Generic.List<GTuneEvent> _tune_stop_event = new global::System.Collections.Generic.List<GTuneEvent>();
    [global::ProtoBuf.ProtoMember(4, Name=@"tune_stop_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GTuneEvent> tune_stop_event {
      get { return _tune_stop_event; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LogPlayEventsResponse")]
  public partial class LogPlayEventsResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Has no fields, so the reply serializes to zero bytes unless it carries unknown fields kept
    /// from a read.
    /// </summary>
    public LogPlayEventsResponse() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LogNavigationEventRequest")]
  public partial class LogNavigationEventRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The session token is required. The navigation items and the current time are sent together
    /// in one batch.
    /// </summary>
    public LogNavigationEventRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// Each GLogNavigation goes out as its own field-2 sub-message in list order. The list is never
    /// null and may be empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GLogNavigation> _log_item = new global::System.Collections.Generic.List<GLogNavigation>();
    [global::ProtoBuf.ProtoMember(2, Name=@"log_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GLogNavigation> log_item {
      get { return _log_item; }
    }

    private string _current_time;
    /// <summary>
    /// current_time is an optional string that is not parsed here. It reads as "" when unset and is
    /// then left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"current_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string current_time {
      get { return _current_time ?? ""; }
      set { _current_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool current_timeSpecified {
      get { return _current_time != null; }
      set { if (value == (_current_time == null)) _current_time = value ? this.current_time : null; }
    }
    private bool ShouldSerializecurrent_time() { return current_timeSpecified; }
    private void Resetcurrent_time() { current_timeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LogNavigationEventResponse")]
  public partial class LogNavigationEventResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Like LogPlayEventsResponse, it declares no fields and serializes to zero bytes unless it
    /// holds unknown fields.
    /// </summary>
    public LogNavigationEventResponse() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

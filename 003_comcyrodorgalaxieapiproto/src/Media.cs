/*
 * Defines four protobuf-net message contracts for video data: GVideo for a single video,
 * GVideoPlaylistInfo for a playlist summary, GVideoPlaylistItem pairing an entry id with a GVideo,
 * and GRented for an id with an end date and video quality. GVideoPlaylistItem nests a full
 * GVideo, and GVideo and GVideoPlaylistInfo carry repeated GImage covers, so serializing an item
 * walks down into those messages. Optional scalars use nullable or null-able backing fields with
 * Specified properties and ShouldSerialize/Reset methods so an unset value stays off the wire.
 * Repeated fields are read-only list properties created with the object. Each class keeps an
 * extension object that holds undeclared fields read from the wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GVideo")]
  public partial class GVideo : global::ProtoBuf.IExtensible {
    public GVideo() {}
    
    /// <summary>
    /// Required strings have no default fallback: id and title stay null on a new instance until
    /// assigned.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private string _title;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title {
      get { return _title; }
      set { _title = value; }
    }

    /// <summary>
    /// Stored as a 64-bit varint; negative values would encode in the full ten bytes that protobuf
    /// uses for negative varints.
    /// </summary>
    private long _duration_ms;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"duration_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long duration_ms {
      get { return _duration_ms; }
      set { _duration_ms = value; }
    }

    /// <summary>
    /// The list exists from construction and has no setter, so callers and the deserializer add to
    /// it rather than replace it; an empty list writes no entries for tag 4.
    /// </summary>
    private readonly List<GArtist> _artist = new List<GArtist>();
    [global::ProtoBuf.ProtoMember(4, Name = @"artist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<GArtist> artist {
      get { return _artist; }
    }

    private GLikeStatus.Enum? _like_status;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"like_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GLikeStatus.Enum like_status {
      // An unset status reads as GLikeStatus.Enum.BANNED, not as the enum's zero value, so code
      // checking this getter sees BANNED for videos whose status never arrived; use
      // like_statusSpecified to tell the cases apart.
      get { return _like_status ?? GLikeStatus.Enum.BANNED; }
      set { _like_status = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool like_statusSpecified {
      get { return _like_status != null; }
      // Setting true on an unset status stores the getter's fallback, so the field becomes an
      // explicit BANNED and is then written; setting false on a set status clears it.
      set { if (value == (_like_status == null)) _like_status = value ? like_status : (GLikeStatus.Enum?)null; }
    }
    private bool ShouldSerializelike_status() { return like_statusSpecified; }
    private void Resetlike_status() { like_statusSpecified = false; }
    
    private string _artist_display_with_names;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"artist_display_with_names", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string artist_display_with_names {
      get { return _artist_display_with_names ?? ""; }
      set { _artist_display_with_names = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool artist_display_with_namesSpecified {
      get { return this._artist_display_with_names != null; }
      // Same change-only-on-difference rule as the other Specified setters; turning it on for an
      // unset field stores "".
      set { if (value == (this._artist_display_with_names == null)) this._artist_display_with_names = value ? this.artist_display_with_names : (string)null; }
    }
    private bool ShouldSerializeartist_display_with_names() { return artist_display_with_namesSpecified; }
    private void Resetartist_display_with_names() { artist_display_with_namesSpecified = false; }
    
    private string _artist_display_with_ids;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"artist_display_with_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string artist_display_with_ids {
      get { return _artist_display_with_ids ?? ""; }
      set { _artist_display_with_ids = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool artist_display_with_idsSpecified {
      get { return this._artist_display_with_ids != null; }
      set { if (value == (this._artist_display_with_ids == null)) this._artist_display_with_ids = value ? this.artist_display_with_ids : (string)null; }
    }
    private bool ShouldSerializeartist_display_with_ids() { return artist_display_with_idsSpecified; }
    private void Resetartist_display_with_ids() { artist_display_with_idsSpecified = false; }
    
    private bool? _info_not_available;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"info_not_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool info_not_available {
      // Unset reads as false, the same as an explicit false.
      get { return _info_not_available ?? default(bool); }
      set { _info_not_available = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool info_not_availableSpecified {
      get { return _info_not_available != null; }
      set { if (value == (_info_not_available == null)) _info_not_available = value ? info_not_available : (bool?)null; }
    }
    private bool ShouldSerializeinfo_not_available() { return info_not_availableSpecified; }
    private void Resetinfo_not_available() { info_not_availableSpecified = false; }
    
    /// <summary>
    /// Repeated GImage entries, each serialized as its own nested message under tag 11.
    /// </summary>
    private readonly List<GImage> _cover = new List<GImage>();
    [global::ProtoBuf.ProtoMember(11, Name = @"cover", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<GImage> cover {
      get { return _cover; }
    }

    /// <summary>
    /// Required here, and the getter has no "" fallback, unlike GVideoPlaylistInfo.rating, which is
    /// optional.
    /// </summary>
    private string _rating;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"rating", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rating {
      get { return _rating; }
      set { _rating = value; }
    }
    private int? _text_relevance;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"text_relevance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int text_relevance {
      // Unset reads as 0; text_relevanceSpecified tells an explicit 0 from a missing value.
      get { return _text_relevance ?? default(int); }
      set { _text_relevance = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool text_relevanceSpecified {
      get { return _text_relevance != null; }
      set { if (value == (_text_relevance == null)) _text_relevance = value ? text_relevance : (int?)null; }
    }
    private bool ShouldSerializetext_relevance() { return text_relevanceSpecified; }
    private void Resettext_relevance() { text_relevanceSpecified = false; }
    
    /// <summary>
    /// Repeated strings written as one entry per element under tag 14; the list itself is never
    /// null.
    /// </summary>
    private readonly List<string> _title_highlight_coordinates = new List<string>();
    [global::ProtoBuf.ProtoMember(14, Name = @"title_highlight_coordinates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> title_highlight_coordinates {
      get { return _title_highlight_coordinates; }
    }

    private readonly List<string> _artist_display_name_highlight_coordinates = new List<string>();
    [global::ProtoBuf.ProtoMember(15, Name = @"artist_display_name_highlight_coordinates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> artist_display_name_highlight_coordinates {
      get { return _artist_display_name_highlight_coordinates; }
    }

    private bool? _is_licensed;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"is_licensed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_licensed {
      // Defaults to true rather than false when unset, so a video with no licence value on the
      // wire counts as licensed.
      get { return _is_licensed ?? true; }
      set { _is_licensed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_licensedSpecified {
      get { return _is_licensed != null; }
      // Turning Specified on for an unset field stores true, the getter's fallback, and that value
      // is then written; turning it off drops the field so readers see the true fallback again.
      set { if (value == (_is_licensed == null)) _is_licensed = value ? is_licensed : (bool?)null; }
    }
    private bool ShouldSerializeis_licensed() { return is_licensedSpecified; }
    private void Resetis_licensed() { is_licensedSpecified = false; }
    
    private bool? _has_mediafile;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"has_mediafile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool has_mediafile {
      // Like is_licensed, an unset value reads as true.
      get { return _has_mediafile ?? true; }
      set { _has_mediafile = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool has_mediafileSpecified {
      get { return _has_mediafile != null; }
      set { if (value == (_has_mediafile == null)) _has_mediafile = value ? has_mediafile : (bool?)null; }
    }
    private bool ShouldSerializehas_mediafile() { return has_mediafileSpecified; }
    private void Resethas_mediafile() { has_mediafileSpecified = false; }

    /// <summary>
    /// Per-instance store for undeclared fields; each of the four classes keeps its own.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GVideoPlaylistInfo")]
  public partial class GVideoPlaylistInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Playlist summary with required id, name, video count and total duration, plus optional
    /// rating and creation date strings and a repeated cover list.
    /// </summary>
    public GVideoPlaylistInfo() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }

    private int _number_of_videos;
    /// <summary>
    /// Required counts with plain value fields: a new instance reads 0 until one is set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"number_of_videos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number_of_videos {
      get { return _number_of_videos; }
      set { _number_of_videos = value; }
    }

    private long _total_duration_ms;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"total_duration_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long total_duration_ms {
      get { return _total_duration_ms; }
      set { _total_duration_ms = value; }
    }

    private string _rating;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"rating", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rating {
      // Optional here, so unset reads as "" and ratingSpecified reports whether it was really set.
      get { return _rating ?? ""; }
      set { _rating = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ratingSpecified {
      get { return this._rating != null; }
      set { if (value == (this._rating == null)) this._rating = value ? this.rating : (string)null; }
    }
    private bool ShouldSerializerating() { return ratingSpecified; }
    private void Resetrating() { ratingSpecified = false; }
    
    private readonly List<GImage> _cover = new List<GImage>();
    [global::ProtoBuf.ProtoMember(6, Name = @"cover", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<GImage> cover {
      get { return _cover; }
    }

    private string _creation_date;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"creation_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string creation_date {
      // Unset reads as ""; the string is stored and sent as-is with no date parsing.
      get { return _creation_date ?? ""; }
      set { _creation_date = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool creation_dateSpecified {
      get { return this._creation_date != null; }
      set { if (value == (this._creation_date == null)) this._creation_date = value ? this.creation_date : (string)null; }
    }
    private bool ShouldSerializecreation_date() { return creation_dateSpecified; }
    private void Resetcreation_date() { creation_dateSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GVideoPlaylistItem")]
  public partial class GVideoPlaylistItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Pairs its own id with a full nested GVideo, so serializing an item also serializes every
    /// field of that video.
    /// </summary>
    public GVideoPlaylistItem() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Required message reference; it is null on a new instance until assigned.
    /// </summary>
    private GVideo _video;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"video", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GVideo video {
      get { return _video; }
      set { _video = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GRented")]
  public partial class GRented : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds a required id, an end date kept as a plain string, and a video quality enum.
    /// </summary>
    public GRented() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private string _end_date;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"end_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string end_date {
      get { return _end_date; }
      set { _end_date = value; }
    }

    private GVideoQuality.Enum _video_quality;
    /// <summary>
    /// Required enum written as a varint; a new instance holds the enum's zero value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"video_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GVideoQuality.Enum video_quality {
      get { return _video_quality; }
      set { _video_quality = value; }
    }
    /// <summary>
    /// Undeclared fields read into a GRented are kept here and written back out with it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }  
}

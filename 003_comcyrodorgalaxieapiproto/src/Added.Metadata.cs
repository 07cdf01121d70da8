// Songs, artists, albums, channels and what hangs off them.
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSong")]
  public partial class GSong : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GSong is a song. It has a required id and optional scalar fields, and it links to full
    /// GArtist objects and at most one GAlbum. A decoded song is therefore a small graph: song,
    /// album, the album's artists, and their images.
    /// </summary>
    public GSong() {}
    
    /// <summary>
    /// The id is required. Its getter does no null-to-"" mapping, so it stays null until assigned.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// As with every optional string here, the title reads "" when absent. Setting titleSpecified =
    /// false after assigning "Intro" makes the title read "" again and leaves it out of the output.
    /// </summary>
    private string _title;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title {
      get { return _title ?? ""; }
      set { _title = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool titleSpecified {
      get { return _title != null; }
      set { if (value == (_title == null)) _title = value ? this.title : null; }
    }
    private bool ShouldSerializetitle() { return titleSpecified; }
    private void Resettitle() { titleSpecified = false; }

    /// <summary>
    /// The duration is an int? behind an int getter, and reads 0 when unset. It is encoded as a
    /// plain varint.
    /// </summary>
    private int? _duration_sec;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"duration_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int duration_sec {
      get { return _duration_sec ?? default(int); }
      set { _duration_sec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool duration_secSpecified {
      get { return _duration_sec != null; }
      set { if (value == (_duration_sec == null)) _duration_sec = value ? this.duration_sec : (int?)null; }
    }
    private bool ShouldSerializeduration_sec() { return duration_secSpecified; }
    private void Resetduration_sec() { duration_secSpecified = false; }

    /// <summary>
    /// The label is an optional string at tag 4, independent of GAlbum.label. Nothing here copies
    /// one into the other.
    /// </summary>
    private string _label;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string label {
      get { return _label ?? ""; }
      set { _label = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool labelSpecified {
      get { return _label != null; }
      set { if (value == (_label == null)) _label = value ? this.label : null; }
    }
    private bool ShouldSerializelabel() { return labelSpecified; }
    private void Resetlabel() { labelSpecified = false; }

    /// <summary>
    /// An unset like status reads as the zero value of GLikeStatus.Enum. Check like_statusSpecified
    /// before acting on it.
    /// </summary>
    private GLikeStatus.Enum? _like_status;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"like_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    /// <summary>
    /// Tag 6 holds one opaque string; nothing in this class parses it. The class also keeps it
    /// separate from artist_display_with_names and from the artist list, and nothing keeps the
    /// three in step.
    /// </summary>
    private string _artist_display_with_ids;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"artist_display_with_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string artist_display_with_ids {
      get { return _artist_display_with_ids ?? ""; }
      set { _artist_display_with_ids = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool artist_display_with_idsSpecified {
      get { return _artist_display_with_ids != null; }
      set { if (value == (_artist_display_with_ids == null)) _artist_display_with_ids = value ? this.artist_display_with_ids : null; }
    }
    private bool ShouldSerializeartist_display_with_ids() { return artist_display_with_idsSpecified; }
    private void Resetartist_display_with_ids() { artist_display_with_idsSpecified = false; }

    /// <summary>
    /// Tag 7 is a second display string, stored and returned as given, with "" when absent.
    /// </summary>
    private string _artist_display_with_names;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"artist_display_with_names", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string artist_display_with_names {
      get { return _artist_display_with_names ?? ""; }
      set { _artist_display_with_names = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool artist_display_with_namesSpecified {
      get { return _artist_display_with_names != null; }
      set { if (value == (_artist_display_with_names == null)) _artist_display_with_names = value ? this.artist_display_with_names : null; }
    }
    private bool ShouldSerializeartist_display_with_names() { return artist_display_with_namesSpecified; }
    private void Resetartist_display_with_names() { artist_display_with_namesSpecified = false; }

    /// <summary>
    /// This is a bool? behind a bool getter. When not sent, it reads false, exactly as if the
    /// server had sent false. Only info_not_availableSpecified shows the difference.
    /// </summary>
    private bool? _info_not_available;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"info_not_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool info_not_available {
      get { return _info_not_available ?? default(bool); }
      set { _info_not_available = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool info_not_availableSpecified {
      get { return _info_not_available != null; }
      set { if (value == (_info_not_available == null)) _info_not_available = value ? this.info_not_available : (bool?)null; }
    }
    private bool ShouldSerializeinfo_not_available() { return info_not_availableSpecified; }
    private void Resetinfo_not_available() { info_not_availableSpecified = false; }

    /// <summary>
    /// The artist list is readonly and filled in place during decoding. It is empty rather than
    /// null when no artists were sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GArtist> _artist = new global::System.Collections.Generic.List<GArtist>();
    [global::ProtoBuf.ProtoMember(9, Name=@"artist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GArtist> artist {
      get { return _artist; }
    }

    /// <summary>
    /// A nested message has no Specified pair. Null itself marks the album as absent, and null is
    /// also its DefaultValue, so setting it to null drops tag 10 from the output.
    /// </summary>
    private GAlbum _album = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"album", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GAlbum album {
      get { return _album; }
      set { _album = value; }
    }
    /// <summary>
    /// Any unknown tags in a song, including those inside it that belong to no declared member, end
    /// up here and are written back on re-encoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GArtist")]
  public partial class GArtist : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GArtist is an artist. It has a required id, an optional name and biography, pictures, a like
    /// status, highlight strings and an info flag.
    /// </summary>
    public GArtist() {}
    
    /// <summary>
    /// Other messages refer to an artist by this id, for example GSong.artist and GAlbum.artist. It
    /// reads null until set.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The name reads "" when unset. nameSpecified reports whether tag 2 was present.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// The biography is an optional string at tag 3. It follows the same rules as name, and an
    /// empty biography can only be told from a missing one through biographySpecified.
    /// </summary>
    private string _biography;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"biography", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string biography {
      get { return _biography ?? ""; }
      set { _biography = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool biographySpecified {
      get { return _biography != null; }
      set { if (value == (_biography == null)) _biography = value ? this.biography : null; }
    }
    private bool ShouldSerializebiography() { return biographySpecified; }
    private void Resetbiography() { biographySpecified = false; }

    /// <summary>
    /// The pictures form a readonly list of GImage that decoding fills in place. Repeated decoding
    /// into one instance appends.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GImage> _picture = new global::System.Collections.Generic.List<GImage>();
    [global::ProtoBuf.ProtoMember(4, Name=@"picture", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GImage> picture {
      get { return _picture; }
    }

    /// <summary>
    /// An unset status reads as the enum's zero value, which is also what the serializer skips when
    /// like_statusSpecified is false.
    /// </summary>
    private GLikeStatus.Enum? _like_status;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"like_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    /// <summary>
    /// This list of strings keeps each element exactly as received, with no parsing. Its order
    /// follows the stream, and it is empty when none were sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _name_highlight_coordinates = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(6, Name=@"name_highlight_coordinates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> name_highlight_coordinates {
      get { return _name_highlight_coordinates; }
    }

    /// <summary>
    /// Tag 7 here, but tag 8 in GSong and tag 10 in GAlbum. The same flag name does not share a
    /// wire number across messages.
    /// </summary>
    private bool? _info_not_available;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"info_not_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool info_not_available {
      get { return _info_not_available ?? default(bool); }
      set { _info_not_available = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool info_not_availableSpecified {
      get { return _info_not_available != null; }
      set { if (value == (_info_not_available == null)) _info_not_available = value ? this.info_not_available : (bool?)null; }
    }
    private bool ShouldSerializeinfo_not_available() { return info_not_availableSpecified; }
    private void Resetinfo_not_available() { info_not_availableSpecified = false; }

    /// <summary>
    /// Unknown fields of an artist are kept for re-encoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GAlbum")]
  public partial class GAlbum : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GAlbum is an album. Its optional scalars use nullable backing fields, and it links to track
    /// ids, covers and full GArtist objects.
    /// </summary>
    public GAlbum() {}
    
    /// <summary>
    /// The required id reads null until assigned.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The title reads "" when absent; check titleSpecified before treating "" as a real title.
    /// </summary>
    private string _title;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title {
      get { return _title ?? ""; }
      set { _title = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool titleSpecified {
      get { return _title != null; }
      set { if (value == (_title == null)) _title = value ? this.title : null; }
    }
    private bool ShouldSerializetitle() { return titleSpecified; }
    private void Resettitle() { titleSpecified = false; }

    /// <summary>
    /// The record label is an optional string, handled like title.
    /// </summary>
    private string _label;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string label {
      get { return _label ?? ""; }
      set { _label = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool labelSpecified {
      get { return _label != null; }
      set { if (value == (_label == null)) _label = value ? this.label : null; }
    }
    private bool ShouldSerializelabel() { return labelSpecified; }
    private void Resetlabel() { labelSpecified = false; }

    /// <summary>
    /// The year reads 0 when unset, so an album without a year and one with year 0 differ only in
    /// yearSpecified.
    /// </summary>
    private int? _year;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"year", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int year {
      get { return _year ?? default(int); }
      set { _year = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool yearSpecified {
      get { return _year != null; }
      set { if (value == (_year == null)) _year = value ? this.year : (int?)null; }
    }
    private bool ShouldSerializeyear() { return yearSpecified; }
    private void Resetyear() { yearSpecified = false; }

    /// <summary>
    /// track_count is a separate field and is not derived from track_id. A payload may carry
    /// track_count 12 with three ids, and this class accepts both as given.
    /// </summary>
    private int? _track_count;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"track_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int track_count {
      get { return _track_count ?? default(int); }
      set { _track_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool track_countSpecified {
      get { return _track_count != null; }
      set { if (value == (_track_count == null)) _track_count = value ? this.track_count : (int?)null; }
    }
    private bool ShouldSerializetrack_count() { return track_countSpecified; }
    private void Resettrack_count() { track_countSpecified = false; }

    /// <summary>
    /// The tracks appear only as id strings, not as GSong objects. The list keeps their order and
    /// any duplicates from the stream.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _track_id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(6, Name=@"track_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> track_id {
      get { return _track_id; }
    }

    /// <summary>
    /// The cover images are filled in place during decoding, and the list is empty when none were
    /// sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GImage> _cover = new global::System.Collections.Generic.List<GImage>();
    [global::ProtoBuf.ProtoMember(7, Name=@"cover", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GImage> cover {
      get { return _cover; }
    }

    /// <summary>
    /// The album's artists are full GArtist objects. A GSong with an album therefore carries
    /// artists both on the song and inside the album.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GArtist> _artist = new global::System.Collections.Generic.List<GArtist>();
    [global::ProtoBuf.ProtoMember(8, Name=@"artist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GArtist> artist {
      get { return _artist; }
    }

    /// <summary>
    /// like_status is tag 9 in this message. An unset value reads as the enum's zero value.
    /// </summary>
    private GLikeStatus.Enum? _like_status;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"like_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    /// <summary>
    /// The flag reads false when absent, and info_not_availableSpecified is the only way to see
    /// whether the server sent it.
    /// </summary>
    private bool? _info_not_available;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"info_not_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool info_not_available {
      get { return _info_not_available ?? default(bool); }
      set { _info_not_available = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool info_not_availableSpecified {
      get { return _info_not_available != null; }
      set { if (value == (_info_not_available == null)) _info_not_available = value ? this.info_not_available : (bool?)null; }
    }
    private bool ShouldSerializeinfo_not_available() { return info_not_availableSpecified; }
    private void Resetinfo_not_available() { info_not_availableSpecified = false; }

    /// <summary>
    /// Unknown album fields are kept for round-tripping.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GChannelType")]
  public partial class GChannelType : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GChannelType has no fields of its own. It exists to scope the nested Enum, so the enum is
    /// used as GChannelType.Enum, and a serialized GChannelType is an empty message plus any
    /// unknown fields.
    /// </summary>
    public GChannelType() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// The wire carries the number from each ProtoEnum Value, not the name. Renaming a member keeps
    /// old data readable, but changing a Value does not.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum {
      /// <summary>
      /// STANDARD is 0, the default. A GChannel whose type was never sent therefore reads type ==
      /// STANDARD.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"STANDARD", Value=0)]
      STANDARD = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"VIBE", Value=1)]
      VIBE = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"RADIO", Value=2)]
      RADIO = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"MIX", Value=3)]
      MIX = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"META", Value=4)]
      META = 4
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GChannel")]
  public partial class GChannel : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GChannel is a channel and the largest message here. It holds identity and display strings,
    /// type flags, a like status, and nested meta info, a resource, a programmer, vibe tags and
    /// analytics items. All of these are optional except id.
    /// </summary>
    public GChannel() {}
    
    /// <summary>
    /// The id is the required key at tag 1. It reads null until assigned.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The name reads "" when absent, and nameSpecified reports presence.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// The channel number is kept as a string, so text such as leading zeros is stored exactly as
    /// received. Nothing here converts it to a number.
    /// </summary>
    private string _number;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string number {
      get { return _number ?? ""; }
      set { _number = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool numberSpecified {
      get { return _number != null; }
      set { if (value == (_number == null)) _number = value ? this.number : null; }
    }
    private bool ShouldSerializenumber() { return numberSpecified; }
    private void Resetnumber() { numberSpecified = false; }

    /// <summary>
    /// The description is an optional string at tag 4, "" when absent.
    /// </summary>
    private string _description;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string description {
      get { return _description ?? ""; }
      set { _description = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descriptionSpecified {
      get { return _description != null; }
      set { if (value == (_description == null)) _description = value ? this.description : null; }
    }
    private bool ShouldSerializedescription() { return descriptionSpecified; }
    private void Resetdescription() { descriptionSpecified = false; }

    /// <summary>
    /// The curators come as one string at tag 5, not as a list. Any splitting into names is left to
    /// the caller.
    /// </summary>
    private string _curator_names;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"curator_names", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string curator_names {
      get { return _curator_names ?? ""; }
      set { _curator_names = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool curator_namesSpecified {
      get { return _curator_names != null; }
      set { if (value == (_curator_names == null)) _curator_names = value ? this.curator_names : null; }
    }
    private bool ShouldSerializecurator_names() { return curator_namesSpecified; }
    private void Resetcurator_names() { curator_namesSpecified = false; }

    /// <summary>
    /// genre_id is a single optional string, while genre at tag 7 is a list of strings. The two are
    /// independent, and either may be present without the other.
    /// </summary>
    private string _genre_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"genre_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string genre_id {
      get { return _genre_id ?? ""; }
      set { _genre_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genre_idSpecified {
      get { return _genre_id != null; }
      set { if (value == (_genre_id == null)) _genre_id = value ? this.genre_id : null; }
    }
    private bool ShouldSerializegenre_id() { return genre_idSpecified; }
    private void Resetgenre_id() { genre_idSpecified = false; }

    /// <summary>
    /// The genre strings are stored as received, in stream order. The list is filled in place and
    /// is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _genre = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(7, Name=@"genre", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> genre {
      get { return _genre; }
    }

    /// <summary>
    /// For example, a channel decoded without tag 8 reads type == STANDARD with typeSpecified
    /// false. Code that branches on STANDARD alone cannot tell an explicit standard channel from an
    /// unknown type.
    /// </summary>
    private GChannelType.Enum? _type;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GChannelType.Enum type {
      get { return _type ?? default(GChannelType.Enum); }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified {
      get { return _type != null; }
      set { if (value == (_type == null)) _type = value ? this.type : (GChannelType.Enum?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    /// <summary>
    /// This is a bool? at tag 9. When unset it reads false, the same as an explicit false, unless
    /// is_exclusiveSpecified is checked.
    /// </summary>
    private bool? _is_exclusive;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_exclusive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_exclusive {
      get { return _is_exclusive ?? default(bool); }
      set { _is_exclusive = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_exclusiveSpecified {
      get { return _is_exclusive != null; }
      set { if (value == (_is_exclusive == null)) _is_exclusive = value ? this.is_exclusive : (bool?)null; }
    }
    private bool ShouldSerializeis_exclusive() { return is_exclusiveSpecified; }
    private void Resetis_exclusive() { is_exclusiveSpecified = false; }

    /// <summary>
    /// is_smart follows the same pattern at tag 10: false when absent, with is_smartSpecified
    /// recording whether it arrived.
    /// </summary>
    private bool? _is_smart;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"is_smart", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_smart {
      get { return _is_smart ?? default(bool); }
      set { _is_smart = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_smartSpecified {
      get { return _is_smart != null; }
      set { if (value == (_is_smart == null)) _is_smart = value ? this.is_smart : (bool?)null; }
    }
    private bool ShouldSerializeis_smart() { return is_smartSpecified; }
    private void Resetis_smart() { is_smartSpecified = false; }

    /// <summary>
    /// The like status is tag 11 on channels. An unset value reads as the enum's zero value.
    /// </summary>
    private GLikeStatus.Enum? _like_status;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"like_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    /// <summary>
    /// This is the channel's link to GMetaChannelInfo. It is null when absent, and that null is
    /// what keeps tag 12 out of the output.
    /// </summary>
    private GMetaChannelInfo _meta_channel_info = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"meta_channel_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GMetaChannelInfo meta_channel_info {
      get { return _meta_channel_info; }
      set { _meta_channel_info = value; }
    }
    /// <summary>
    /// These highlight strings are kept as opaque text, in order, at tag 13.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _name_highlight_coordinates = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(13, Name=@"name_highlight_coordinates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> name_highlight_coordinates {
      get { return _name_highlight_coordinates; }
    }

    /// <summary>
    /// The channel icons.
    /// </summary>
    private GResource _resource = null;
    /// <summary>
    /// The resource is a single nested GResource, null when absent. It is the same type that
    /// GGenre.resource uses.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GResource resource {
      get { return _resource; }
      set { _resource = value; }
    }
    /// <summary>
    /// The programmer is null unless tag 15 was present. When present, it is a full GProgrammer
    /// with its own pictures.
    /// </summary>
    private GProgrammer _programmer = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"programmer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProgrammer programmer {
      get { return _programmer; }
      set { _programmer = value; }
    }
    /// <summary>
    /// Each GVibeTag may carry its own children list, so one channel can hold a whole subtree of
    /// tags. Decoding walks it recursively.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GVibeTag> _vibe_tag = new global::System.Collections.Generic.List<GVibeTag>();
    [global::ProtoBuf.ProtoMember(16, Name=@"vibe_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GVibeTag> vibe_tag {
      get { return _vibe_tag; }
    }

    /// <summary>
    /// This is only a flag and reads false when absent. This message holds no related channels
    /// itself.
    /// </summary>
    private bool? _has_related_channels;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"has_related_channels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool has_related_channels {
      get { return _has_related_channels ?? default(bool); }
      set { _has_related_channels = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool has_related_channelsSpecified {
      get { return _has_related_channels != null; }
      set { if (value == (_has_related_channels == null)) _has_related_channels = value ? this.has_related_channels : (bool?)null; }
    }
    private bool ShouldSerializehas_related_channels() { return has_related_channelsSpecified; }
    private void Resethas_related_channels() { has_related_channelsSpecified = false; }

    /// <summary>
    /// The analytics items are filled in place at tag 18, and the list is empty when none were
    /// sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GAnalyticsDataItem> _analytics_data = new global::System.Collections.Generic.List<GAnalyticsDataItem>();
    [global::ProtoBuf.ProtoMember(18, Name=@"analytics_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GAnalyticsDataItem> analytics_data {
      get { return _analytics_data; }
    }

    /// <summary>
    /// Unknown channel fields are kept here so a channel passed through unchanged re-encodes them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GResource")]
  public partial class GResource : global::ProtoBuf.IExtensible {
    /// <summary>
    /// In GResource the required key is name rather than an id. It also has an optional version
    /// string and a list of images.
    /// </summary>
    public GResource() {}
    
    /// <summary>
    /// The name is required and returned as stored, so it is null until set.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// The version is kept as an opaque string and is not parsed or compared here. It reads "" when
    /// absent.
    /// </summary>
    private string _version;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string version {
      get { return _version ?? ""; }
      set { _version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified {
      get { return _version != null; }
      set { if (value == (_version == null)) _version = value ? this.version : null; }
    }
    private bool ShouldSerializeversion() { return versionSpecified; }
    private void Resetversion() { versionSpecified = false; }

    /// <summary>
    /// The images are filled in place during decoding, and the list is empty when none came.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GImage> _resource_images = new global::System.Collections.Generic.List<GImage>();
    [global::ProtoBuf.ProtoMember(3, Name=@"resource_images", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GImage> resource_images {
      get { return _resource_images; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GProgrammer")]
  public partial class GProgrammer : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GProgrammer has the same layout as the first four GArtist fields: a required id, an optional
    /// name and biography, and pictures. It has no like status or flags.
    /// </summary>
    public GProgrammer() {}
    
    /// <summary>
    /// The id reads null until assigned.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// The biography reads "" when unset. biographySpecified reports whether tag 3 was present.
    /// </summary>
    private string _biography;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"biography", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string biography {
      get { return _biography ?? ""; }
      set { _biography = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool biographySpecified {
      get { return _biography != null; }
      set { if (value == (_biography == null)) _biography = value ? this.biography : null; }
    }
    private bool ShouldSerializebiography() { return biographySpecified; }
    private void Resetbiography() { biographySpecified = false; }

    /// <summary>
    /// The pictures follow the same readonly, append-on-decode list rule as elsewhere.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GImage> _picture = new global::System.Collections.Generic.List<GImage>();
    [global::ProtoBuf.ProtoMember(4, Name=@"picture", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GImage> picture {
      get { return _picture; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Counts of what the current profile liked and banned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GFavoritesSummary")]
  public partial class GFavoritesSummary : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Unlike the other messages, every field here is a required int with a plain int backing field
    /// and no Specified pair. A fresh instance reads all zeros, and an absent count looks like
    /// zero.
    /// </summary>
    public GFavoritesSummary() {}
    
    /// <summary>
    /// Required members are written even when they hold the default, so a count of 0 still goes on
    /// the wire. The plain varint encoding accepts negative numbers, and nothing here rejects them.
    /// </summary>
    private int _liked_song_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"liked_song_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int liked_song_count {
      get { return _liked_song_count; }
      set { _liked_song_count = value; }
    }
    private int _liked_artist_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"liked_artist_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int liked_artist_count {
      get { return _liked_artist_count; }
      set { _liked_artist_count = value; }
    }
    private int _liked_channel_count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"liked_channel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int liked_channel_count {
      get { return _liked_channel_count; }
      set { _liked_channel_count = value; }
    }
    /// <summary>
    /// The banned counts start at tag 4 and follow the three liked counts in the same song, artist,
    /// channel order.
    /// </summary>
    private int _banned_song_count;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"banned_song_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int banned_song_count {
      get { return _banned_song_count; }
      set { _banned_song_count = value; }
    }
    private int _banned_artist_count;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"banned_artist_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int banned_artist_count {
      get { return _banned_artist_count; }
      set { _banned_artist_count = value; }
    }
    private int _banned_channel_count;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"banned_channel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int banned_channel_count {
      get { return _banned_channel_count; }
      set { _banned_channel_count = value; }
    }
    /// <summary>
    /// Unknown fields are kept for re-encoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GVibeTag")]
  public partial class GVibeTag : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GVibeTag is a tree node. It has an id, an optional name, an optional parent_id string, and
    /// nested children of the same type.
    /// </summary>
    public GVibeTag() {}
    
    /// <summary>
    /// The id is required and reads null until assigned.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The name reads "" when absent, and nameSpecified gives presence.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// parent_id is a plain string. The class does not check it against the enclosing node, so a
    /// child's parent_id and its actual place in a children list can disagree.
    /// </summary>
    private string _parent_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"parent_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string parent_id {
      get { return _parent_id ?? ""; }
      set { _parent_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool parent_idSpecified {
      get { return _parent_id != null; }
      set { if (value == (_parent_id == null)) _parent_id = value ? this.parent_id : null; }
    }
    private bool ShouldSerializeparent_id() { return parent_idSpecified; }
    private void Resetparent_id() { parent_idSpecified = false; }

    /// <summary>
    /// The children are full GVibeTag objects, each of which may have children of its own. Encoding
    /// and decoding recurse through the whole subtree, so very deep trees nest correspondingly deep
    /// length-delimited messages.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GVibeTag> _children = new global::System.Collections.Generic.List<GVibeTag>();
    [global::ProtoBuf.ProtoMember(4, Name=@"children", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GVibeTag> children {
      get { return _children; }
    }

    /// <summary>
    /// The highlight strings are kept in order and as received.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _name_highlight_coordinates = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(5, Name=@"name_highlight_coordinates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> name_highlight_coordinates {
      get { return _name_highlight_coordinates; }
    }

    /// <summary>
    /// Each node keeps its own unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GVibeCategory")]
  public partial class GVibeCategory : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GVibeCategory groups vibe tags under a required id. It has an optional name and description,
    /// images, and a tag_code enum.
    /// </summary>
    public GVibeCategory() {}
    
    /// <summary>
    /// The id reads null until set.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// The description reads "" when absent. descriptionSpecified separates that case from an empty
    /// string that was actually sent.
    /// </summary>
    private string _description;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string description {
      get { return _description ?? ""; }
      set { _description = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descriptionSpecified {
      get { return _description != null; }
      set { if (value == (_description == null)) _description = value ? this.description : null; }
    }
    private bool ShouldSerializedescription() { return descriptionSpecified; }
    private void Resetdescription() { descriptionSpecified = false; }

    /// <summary>
    /// The images are appended in place during decoding.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GImage> _image = new global::System.Collections.Generic.List<GImage>();
    [global::ProtoBuf.ProtoMember(4, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GImage> image {
      get { return _image; }
    }

    /// <summary>
    /// An unset tag_code reads as the zero value of GVibeCategoryTagCode.Enum, so check
    /// tag_codeSpecified before relying on it.
    /// </summary>
    private GVibeCategoryTagCode.Enum? _tag_code;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tag_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GVibeCategoryTagCode.Enum tag_code {
      get { return _tag_code ?? default(GVibeCategoryTagCode.Enum); }
      set { _tag_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tag_codeSpecified {
      get { return _tag_code != null; }
      set { if (value == (_tag_code == null)) _tag_code = value ? this.tag_code : (GVibeCategoryTagCode.Enum?)null; }
    }
    private bool ShouldSerializetag_code() { return tag_codeSpecified; }
    private void Resettag_code() { tag_codeSpecified = false; }

    /// <summary>
    /// The tags listed here can each carry their own children, so a category may hold several
    /// subtrees.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GVibeTag> _vibe_tag = new global::System.Collections.Generic.List<GVibeTag>();
    [global::ProtoBuf.ProtoMember(6, Name=@"vibe_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GVibeTag> vibe_tag {
      get { return _vibe_tag; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GRecommendation")]
  public partial class GRecommendation : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GRecommendation has no required field, so an empty message decodes into a recommendation
    /// with no channel and the zero recommendation type.
    /// </summary>
    public GRecommendation() {}
    
    /// <summary>
    /// The channel is null when tag 1 is absent. Callers must handle that before reading channel
    /// properties.
    /// </summary>
    private GChannel _channel = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GChannel channel {
      get { return _channel; }
      set { _channel = value; }
    }
    /// <summary>
    /// An unset type reads as the zero value of GRecommendationType.Enum, and
    /// recommendation_typeSpecified is false in that case.
    /// </summary>
    private GRecommendationType.Enum? _recommendation_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recommendation_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GRecommendationType.Enum recommendation_type {
      get { return _recommendation_type ?? default(GRecommendationType.Enum); }
      set { _recommendation_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool recommendation_typeSpecified {
      get { return _recommendation_type != null; }
      set { if (value == (_recommendation_type == null)) _recommendation_type = value ? this.recommendation_type : (GRecommendationType.Enum?)null; }
    }
    private bool ShouldSerializerecommendation_type() { return recommendation_typeSpecified; }
    private void Resetrecommendation_type() { recommendation_typeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GRecommendationCriteria")]
  public partial class GRecommendationCriteria : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GRecommendationCriteria has no required field. It holds an optional display string and a
    /// list of highlight strings.
    /// </summary>
    public GRecommendationCriteria() {}
    
    /// <summary>
    /// The display string reads "" when absent.
    /// </summary>
    private string _display_string;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"display_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string display_string {
      get { return _display_string ?? ""; }
      set { _display_string = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool display_stringSpecified {
      get { return _display_string != null; }
      set { if (value == (_display_string == null)) _display_string = value ? this.display_string : null; }
    }
    private bool ShouldSerializedisplay_string() { return display_stringSpecified; }
    private void Resetdisplay_string() { display_stringSpecified = false; }

    /// <summary>
    /// These strings are stored exactly as received. Nothing in this class relates them to
    /// display_string.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _highlight_coordinates = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"highlight_coordinates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> highlight_coordinates {
      get { return _highlight_coordinates; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GRecommendationList")]
  public partial class GRecommendationList : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GRecommendationList holds the recommendations and at most one criteria object. Both may be
    /// empty or absent.
    /// </summary>
    public GRecommendationList() {}
    
    /// <summary>
    /// The recommendations keep the stream order and are filled in place during decoding.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GRecommendation> _recommendations = new global::System.Collections.Generic.List<GRecommendation>();
    [global::ProtoBuf.ProtoMember(1, Name=@"recommendations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GRecommendation> recommendations {
      get { return _recommendations; }
    }

    /// <summary>
    /// The criteria is null when tag 2 is absent.
    /// </summary>
    private GRecommendationCriteria _displayed_criteria = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"displayed_criteria", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GRecommendationCriteria displayed_criteria {
      get { return _displayed_criteria; }
      set { _displayed_criteria = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GGenre")]
  public partial class GGenre : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GGenre has a required id, an optional name and vibe code, an optional resource, and a list
    /// of full GChannel objects.
    /// </summary>
    public GGenre() {}
    
    /// <summary>
    /// The id reads null until assigned.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// The vibe code is an opaque optional string at tag 3. It reads "" when absent.
    /// </summary>
    private string _vibe_code;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vibe_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string vibe_code {
      get { return _vibe_code ?? ""; }
      set { _vibe_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vibe_codeSpecified {
      get { return _vibe_code != null; }
      set { if (value == (_vibe_code == null)) _vibe_code = value ? this.vibe_code : null; }
    }
    private bool ShouldSerializevibe_code() { return vibe_codeSpecified; }
    private void Resetvibe_code() { vibe_codeSpecified = false; }

    /// <summary>
    /// The resource is null when absent. It uses the same GResource type as GChannel.resource.
    /// </summary>
    private GResource _resource = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GResource resource {
      get { return _resource; }
      set { _resource = value; }
    }
    /// <summary>
    /// Each element is a complete GChannel with its nested resource, programmer and vibe tag trees.
    /// A single genre can therefore decode into a large object graph.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GChannel> _channel = new global::System.Collections.Generic.List<GChannel>();
    [global::ProtoBuf.ProtoMember(5, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GChannel> channel {
      get { return _channel; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GExclusivity")]
  public partial class GExclusivity : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GExclusivity groups channels under a required id and an optional name.
    /// </summary>
    public GExclusivity() {}
    
    /// <summary>
    /// The id reads null until set.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// Full GChannel objects are filled in place during decoding. The list is empty when none were
    /// sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GChannel> _channels = new global::System.Collections.Generic.List<GChannel>();
    [global::ProtoBuf.ProtoMember(3, Name=@"channels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GChannel> channels {
      get { return _channels; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A mix channel and the channels it mixes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMixChannelInfo")]
  public partial class GMixChannelInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GMixChannelInfo has no required field. An empty message gives a null mix channel and an
    /// empty mixed list.
    /// </summary>
    public GMixChannelInfo() {}
    
    /// <summary>
    /// The mix channel is null when tag 1 is absent.
    /// </summary>
    private GChannel _mix_channel = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mix_channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GChannel mix_channel {
      get { return _mix_channel; }
      set { _mix_channel = value; }
    }
    /// <summary>
    /// The list keeps the order of the stream, and it is filled in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GChannel> _mixed_channels = new global::System.Collections.Generic.List<GChannel>();
    [global::ProtoBuf.ProtoMember(2, Name=@"mixed_channels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GChannel> mixed_channels {
      get { return _mixed_channels; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMetaChannelCategoryOption")]
  public partial class GMetaChannelCategoryOption : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GMetaChannelCategoryOption is keyed by an int, unlike the string ids used by the other
    /// messages.
    /// </summary>
    public GMetaChannelCategoryOption() {}
    
    /// <summary>
    /// The id is required and stored as a plain int, so it reads 0 until assigned. It is encoded as
    /// a varint.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The label reads "" when absent, and localized_labelSpecified reports presence.
    /// </summary>
    private string _localized_label;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"localized_label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string localized_label {
      get { return _localized_label ?? ""; }
      set { _localized_label = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool localized_labelSpecified {
      get { return _localized_label != null; }
      set { if (value == (_localized_label == null)) _localized_label = value ? this.localized_label : null; }
    }
    private bool ShouldSerializelocalized_label() { return localized_labelSpecified; }
    private void Resetlocalized_label() { localized_labelSpecified = false; }

    /// <summary>
    /// The description is an optional string at tag 3, handled like the label.
    /// </summary>
    private string _localized_description;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"localized_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string localized_description {
      get { return _localized_description ?? ""; }
      set { _localized_description = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool localized_descriptionSpecified {
      get { return _localized_description != null; }
      set { if (value == (_localized_description == null)) _localized_description = value ? this.localized_description : null; }
    }
    private bool ShouldSerializelocalized_description() { return localized_descriptionSpecified; }
    private void Resetlocalized_description() { localized_descriptionSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMetaChannelCategory")]
  public partial class GMetaChannelCategory : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GMetaChannelCategory has a required string id, an optional label, a list of options and one
    /// selected option.
    /// </summary>
    public GMetaChannelCategory() {}
    
    /// <summary>
    /// The id reads null until set.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    private string _localized_label;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"localized_label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string localized_label {
      get { return _localized_label ?? ""; }
      set { _localized_label = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool localized_labelSpecified {
      get { return _localized_label != null; }
      set { if (value == (_localized_label == null)) _localized_label = value ? this.localized_label : null; }
    }
    private bool ShouldSerializelocalized_label() { return localized_labelSpecified; }
    private void Resetlocalized_label() { localized_labelSpecified = false; }

    /// <summary>
    /// The options are filled in place during decoding and keep the stream order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GMetaChannelCategoryOption> _category_options = new global::System.Collections.Generic.List<GMetaChannelCategoryOption>();
    [global::ProtoBuf.ProtoMember(3, Name=@"category_options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GMetaChannelCategoryOption> category_options {
      get { return _category_options; }
    }

    /// <summary>
    /// This is a single nested message, not a list. Decoding creates a separate object for it, so
    /// even when its id matches an entry in category_options, the two are different instances.
    /// Compare them by id, not by reference.
    /// </summary>
    private GMetaChannelCategoryOption _selected_category_options = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"selected_category_options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GMetaChannelCategoryOption selected_category_options {
      get { return _selected_category_options; }
      set { _selected_category_options = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMetaChannelInfo")]
  public partial class GMetaChannelInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GMetaChannelInfo only wraps a list of categories.
    /// </summary>
    public GMetaChannelInfo() {}
    
    /// <summary>
    /// The categories are filled in place during decoding, and the list is empty when none were
    /// sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GMetaChannelCategory> _meta_channel_categories = new global::System.Collections.Generic.List<GMetaChannelCategory>();
    [global::ProtoBuf.ProtoMember(1, Name=@"meta_channel_categories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GMetaChannelCategory> meta_channel_categories {
      get { return _meta_channel_categories; }
    }

    /// <summary>
    /// Unknown fields are kept for re-encoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

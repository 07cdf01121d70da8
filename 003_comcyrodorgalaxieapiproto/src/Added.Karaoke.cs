// Karaoke and concert entities referenced by the karaoke, library and concert messages.
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraokeGenre")]
  public partial class GKaraokeGenre : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GKaraokeGenre is a small message: a required id at tag 1 and an optional display name at tag
    /// 2. protobuf-net creates instances through this parameterless constructor before it fills
    /// members from the stream, so it has to stay public and without arguments.
    /// </summary>
    public GKaraokeGenre() {}
    
    /// <summary>
    /// The id is tag 1 and marked required. Unlike the optional strings, its getter returns the
    /// stored value unchanged, so it reads null until something assigns it.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    private string _name;
    /// <summary>
    /// Tag 2 is optional. The getter maps an unset (null) backing field to "", so an absent name
    /// and an empty name read the same; only nameSpecified tells them apart.
    /// </summary>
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
      // The setter only acts when the requested state differs from the current one. On a fresh
      // instance, nameSpecified = true gives true == (null == null), so _name becomes this.name,
      // which is "". The field is then present and empty. nameSpecified = false on a set name
      // gives false == false, so _name goes back to null. Every other combination leaves the field
      // alone.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    /// <summary>
    /// These are private because they are found by name through reflection, under the
    /// ShouldSerialize/Reset pattern. The serializer writes name only when it is set, and Reset
    /// drops it back to null.
    /// </summary>
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// This holds fields read from the wire whose tags this class does not declare, so a decode
    /// followed by an encode carries them through instead of losing them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false, the helper returns whatever is stored, which may be null, and
    /// allocates nothing. With true, it creates the store on first use through the ref parameter.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraokeLanguage")]
  public partial class GKaraokeLanguage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GKaraokeLanguage has the same shape as GKaraokeGenre, but its required key at tag 1 is code
    /// rather than id.
    /// </summary>
    public GKaraokeLanguage() {}
    
    private string _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// The name works as in GKaraokeGenre: "" when unset, with nameSpecified as the only way to see
    /// whether it arrived.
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

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraoke")]
  public partial class GKaraoke : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GKaraoke is one karaoke entry. Its optional scalars keep nullable or null-able backing
    /// fields so that "not sent" survives decoding. Its repeated members are lists that always
    /// exist and start empty.
    /// </summary>
    public GKaraoke() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The title reads "" when absent. titleSpecified is false in that case, and the field is then
    /// left out when serializing.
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
    /// The performer appears here only as this single display string at tag 3; GKaraoke has no list
    /// of artist objects.
    /// </summary>
    private string _artist_display;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"artist_display", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string artist_display {
      get { return _artist_display ?? ""; }
      set { _artist_display = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool artist_displaySpecified {
      get { return _artist_display != null; }
      set { if (value == (_artist_display == null)) _artist_display = value ? this.artist_display : null; }
    }
    private bool ShouldSerializeartist_display() { return artist_displaySpecified; }
    private void Resetartist_display() { artist_displaySpecified = false; }

    /// <summary>
    /// The backing field is int?, and the getter returns 0 when it is null. TwosComplement writes a
    /// plain varint, so a negative value costs ten bytes on the wire.
    /// </summary>
    private int? _duration_sec;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"duration_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int duration_sec {
      get { return _duration_sec ?? default(int); }
      set { _duration_sec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool duration_secSpecified {
      get { return _duration_sec != null; }
      // Setting duration_secSpecified = true on an entry with no duration stores 0. The entry then
      // serializes an explicit duration of 0 rather than omitting the field.
      set { if (value == (_duration_sec == null)) _duration_sec = value ? this.duration_sec : (int?)null; }
    }
    private bool ShouldSerializeduration_sec() { return duration_secSpecified; }
    private void Resetduration_sec() { duration_secSpecified = false; }

    /// <summary>
    /// When unset, this reads as the zero value of GLikeStatus.Enum. Check like_statusSpecified
    /// before treating that value as an answer from the server.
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
    /// This list is readonly and has no setter, so decoding adds items into the existing instance.
    /// Merging a second payload into the same object appends images rather than replacing them. To
    /// replace the images, clear the list first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GImage> _image = new global::System.Collections.Generic.List<GImage>();
    [global::ProtoBuf.ProtoMember(6, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GImage> image {
      get { return _image; }
    }

    /// <summary>
    /// Each GKaraokeGenre is written as its own entry under tag 7, and decoding keeps the order of
    /// the stream. Duplicates are kept as they are.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GKaraokeGenre> _genre = new global::System.Collections.Generic.List<GKaraokeGenre>();
    [global::ProtoBuf.ProtoMember(7, Name=@"genre", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GKaraokeGenre> genre {
      get { return _genre; }
    }

    /// <summary>
    /// The languages follow the same append-on-decode rule as image and genre. The list is empty,
    /// never null, when none were sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GKaraokeLanguage> _language = new global::System.Collections.Generic.List<GKaraokeLanguage>();
    [global::ProtoBuf.ProtoMember(8, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GKaraokeLanguage> language {
      get { return _language; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GConcert")]
  public partial class GConcert : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GConcert is a concert entry. Unlike GKaraoke, it holds full GArtist objects rather than a
    /// display string. Its optional fields follow the same null-means-absent pattern.
    /// </summary>
    public GConcert() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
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
    /// Each GArtist element carries its own required id and optional fields. Decoding a concert
    /// therefore builds the whole nested artist objects.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GArtist> _artist = new global::System.Collections.Generic.List<GArtist>();
    [global::ProtoBuf.ProtoMember(3, Name=@"artist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GArtist> artist {
      get { return _artist; }
    }

    /// <summary>
    /// The duration reads 0 when absent. duration_secSpecified separates "zero seconds" from "not
    /// sent".
    /// </summary>
    private int? _duration_sec;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"duration_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// The cover images sit at tag 5 here, whereas GKaraoke uses tag 6 for its images. Tag numbers
    /// are per message, so copy data between the two types by property and never by raw bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GImage> _cover = new global::System.Collections.Generic.List<GImage>();
    [global::ProtoBuf.ProtoMember(5, Name=@"cover", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GImage> cover {
      get { return _cover; }
    }

    /// <summary>
    /// like_status is tag 6 in GConcert and tag 5 in GKaraoke. Changing either number breaks
    /// reading of data already encoded under it.
    /// </summary>
    private GLikeStatus.Enum? _like_status;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"like_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GConcertChannel")]
  public partial class GConcertChannel : global::ProtoBuf.IExtensible {
    /// <summary>
    /// GConcertChannel groups a list of concerts under a required id and an optional name.
    /// </summary>
    public GConcertChannel() {}
    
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
    /// Each element is a complete GConcert with its own artist and cover lists. One channel payload
    /// therefore decodes into a nested object tree, and its size grows with every concert.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GConcert> _concert = new global::System.Collections.Generic.List<GConcert>();
    [global::ProtoBuf.ProtoMember(3, Name=@"concert", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GConcert> concert {
      get { return _concert; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  public partial class GConcert {
  /// <summary>
  /// How far the user watched a concert.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WatchedInfo")]
  public partial class WatchedInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// WatchedInfo is nested in GConcert and is used as GConcert.WatchedInfo. Neither of its fields
    /// is required, so an empty message is valid, and it decodes to position 0 and completed false.
    /// </summary>
    public WatchedInfo() {}
    
    /// <summary>
    /// The playback position in seconds reads 0 when unset. Use position_secSpecified to tell a
    /// start-of-track position from a missing one.
    /// </summary>
    private int? _position_sec;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int position_sec {
      get { return _position_sec ?? default(int); }
      set { _position_sec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool position_secSpecified {
      get { return _position_sec != null; }
      set { if (value == (_position_sec == null)) _position_sec = value ? this.position_sec : (int?)null; }
    }
    private bool ShouldSerializeposition_sec() { return position_secSpecified; }
    private void Resetposition_sec() { position_secSpecified = false; }

    /// <summary>
    /// For example, a message carrying only position_sec = 90 decodes to position_sec 90, completed
    /// false and completedSpecified false. In that case false means "not sent", not "explicitly
    /// unfinished".
    /// </summary>
    private bool? _completed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"completed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool completed {
      get { return _completed ?? default(bool); }
      set { _completed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool completedSpecified {
      get { return _completed != null; }
      // Setting completedSpecified = true on an unset field stores false, which is the default of
      // bool, and marks it for output.
      set { if (value == (_completed == null)) _completed = value ? this.completed : (bool?)null; }
    }
    private bool ShouldSerializecompleted() { return completedSpecified; }
    private void Resetcompleted() { completedSpecified = false; }

    /// <summary>
    /// Unknown tags inside this nested message are kept here, separately from GConcert's own
    /// extension store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  }

}

/*
 * Carries one link entry as a protobuf-net message: a required mime type, link and duration, plus
 * an optional checksum, size, file name, further URLs, codec names and a sample flag. The same
 * type appears in the lists of GKaraokeMimeTypeLink and GPlaylistItem. Every optional field
 * follows one pattern. A nullable backing field records presence, and the getter substitutes a
 * default. A *Specified property, with ShouldSerialize/Reset methods, lets serializers skip fields
 * that were never set.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMimeTypeLink")]
  public class GMimeTypeLink : global::ProtoBuf.IExtensible {
    public GMimeTypeLink() {}
    /// <summary>
    /// Required fields have no presence tracking and no getter fallback, so an unset value reads as
    /// null here, unlike the optional strings below.
    /// </summary>
    private string _mime_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mime_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mime_type {
      get { return _mime_type; }
      set { _mime_type = value; }
    }
    private string _link;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string link {
      get { return _link; }
      set { _link = value; }
    }
    /// <summary>
    /// Tag 7 is declared here, between tags 2 and 3. The wire identifies the field by that number,
    /// so moving the declaration changes nothing, but renumbering it would break existing data.
    /// </summary>
    private string _uncut_link;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"uncut_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uncut_link {
      // A null backing field means absent, yet the getter still returns "". Check
      // uncut_linkSpecified to tell absent from an explicit empty string. Assigning null makes the
      // field absent again.
      get { return _uncut_link ?? ""; }
      set { _uncut_link = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uncut_linkSpecified {
      get { return _uncut_link != null; }
      // This acts only when the request differs from the current state. If _uncut_link is null,
      // setting true stores this.uncut_link, which is "", so an empty value becomes present. If
      // "x" is stored, setting true keeps "x" and setting false nulls it. Setting false while
      // already absent does nothing.
      set { if (value == (_uncut_link == null)) _uncut_link = value ? this.uncut_link : null; }
    }
    /// <summary>
    /// protobuf-net and component-model serializers find ShouldSerialize* and Reset* methods by
    /// name through reflection, so these private methods are used even with no direct caller.
    /// Renaming the property without renaming them breaks the pairing.
    /// </summary>
    private bool ShouldSerializeuncut_link() { return uncut_linkSpecified; }
    private void Resetuncut_link() { uncut_linkSpecified = false; }
    
    /// <summary>
    /// Required, and encoded as a plain varint (TwosComplement). A negative value still
    /// round-trips, but takes ten bytes on the wire, as protobuf does for negative int32.
    /// </summary>
    private int _duration_sec;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"duration_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int duration_sec {
      get { return _duration_sec; }
      set { _duration_sec = value; }
    }
    private string _md5_checksum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"md5_checksum", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string md5_checksum {
      get { return _md5_checksum ?? ""; }
      set { _md5_checksum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool md5_checksumSpecified {
      get { return _md5_checksum != null; }
      set { if (value == (_md5_checksum == null)) _md5_checksum = value ? this.md5_checksum : null; }
    }
    private bool ShouldSerializemd5_checksum() { return md5_checksumSpecified; }
    private void Resetmd5_checksum() { md5_checksumSpecified = false; }
    
    /// <summary>
    /// A nullable long keeps presence separate from the value. A 0 read from the getter may mean
    /// absent or an explicit 0, and only file_sizeSpecified distinguishes the two.
    /// </summary>
    private long? _file_size;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"file_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long file_size {
      get { return _file_size ?? default(long); }
      set { _file_size = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool file_sizeSpecified {
      get { return _file_size != null; }
      // Turning presence on while absent stores this.file_size, which is 0 at that point, so the
      // field becomes present with value 0. The (long?) cast is needed because the conditional
      // mixes long and null.
      set { if (value == (_file_size == null)) _file_size = value ? this.file_size : (long?)null; }
    }
    private bool ShouldSerializefile_size() { return file_sizeSpecified; }
    private void Resetfile_size() { file_sizeSpecified = false; }
    
    private string _file_name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"file_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string file_name {
      get { return _file_name ?? ""; }
      set { _file_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool file_nameSpecified {
      get { return _file_name != null; }
      set { if (value == (_file_name == null)) _file_name = value ? this.file_name : null; }
    }
    private bool ShouldSerializefile_name() { return file_nameSpecified; }
    private void Resetfile_name() { file_nameSpecified = false; }
    
    /// <summary>
    /// cc_url, timing_url, thumbs_base_url, video_codec and audio_codec (tags 8 to 12) repeat the
    /// uncut_link pattern, each with its own presence flag and ShouldSerialize/Reset pair.
    /// </summary>
    private string _cc_url;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"cc_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string cc_url {
      get { return _cc_url ?? ""; }
      set { _cc_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cc_urlSpecified {
      get { return _cc_url != null; }
      set { if (value == (_cc_url == null)) _cc_url = value ? this.cc_url : null; }
    }
    private bool ShouldSerializecc_url() { return cc_urlSpecified; }
    private void Resetcc_url() { cc_urlSpecified = false; }
    
    private string _timing_url;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"timing_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string timing_url {
      get { return _timing_url ?? ""; }
      set { _timing_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timing_urlSpecified {
      get { return _timing_url != null; }
      set { if (value == (_timing_url == null)) _timing_url = value ? this.timing_url : null; }
    }
    private bool ShouldSerializetiming_url() { return timing_urlSpecified; }
    private void Resettiming_url() { timing_urlSpecified = false; }
    
    private string _thumbs_base_url;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"thumbs_base_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string thumbs_base_url {
      get { return _thumbs_base_url ?? ""; }
      set { _thumbs_base_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool thumbs_base_urlSpecified {
      get { return _thumbs_base_url != null; }
      set { if (value == (_thumbs_base_url == null)) _thumbs_base_url = value ? this.thumbs_base_url : null; }
    }
    private bool ShouldSerializethumbs_base_url() { return thumbs_base_urlSpecified; }
    private void Resetthumbs_base_url() { thumbs_base_urlSpecified = false; }
    
    private string _video_codec;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"video_codec", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string video_codec {
      get { return _video_codec ?? ""; }
      set { _video_codec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_codecSpecified {
      get { return _video_codec != null; }
      set { if (value == (_video_codec == null)) _video_codec = value ? this.video_codec : null; }
    }
    private bool ShouldSerializevideo_codec() { return video_codecSpecified; }
    private void Resetvideo_codec() { video_codecSpecified = false; }
    
    private string _audio_codec;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"audio_codec", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string audio_codec {
      get { return _audio_codec ?? ""; }
      set { _audio_codec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool audio_codecSpecified {
      get { return _audio_codec != null; }
      set { if (value == (_audio_codec == null)) _audio_codec = value ? this.audio_codec : null; }
    }
    private bool ShouldSerializeaudio_codec() { return audio_codecSpecified; }
    private void Resetaudio_codec() { audio_codecSpecified = false; }
    
    /// <summary>
    /// Same presence pattern as file_size, but for a bool: false from the getter is ambiguous until
    /// sampleSpecified is checked.
    /// </summary>
    private bool? _sample;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"sample", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool sample {
      get { return _sample ?? default(bool); }
      set { _sample = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sampleSpecified {
      get { return _sample != null; }
      set { if (value == (_sample == null)) _sample = value ? this.sample : (bool?)null; }
    }
    private bool ShouldSerializesample() { return sampleSpecified; }
    private void Resetsample() { sampleSpecified = false; }
    
    /// <summary>
    /// Holds fields with unknown tags found during deserialization, so they are written back out
    /// when the message is reserialized. Extensible.GetExtensionObject creates it lazily, and only
    /// when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Describes one playlist entry as a protobuf-net message. It has a required GSong, required
 * start_time and song_position strings, an optional song_link and offset_sec, and repeated
 * GMimeTypeLink and GMessaging lists. Optional scalars track presence through nullable backing
 * fields and *Specified properties, and the lists are readonly and filled in place.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPlaylistItem")]
  public class GPlaylistItem : global::ProtoBuf.IExtensible {
    public GPlaylistItem() {}
    
    private GSong _song;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"song", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GSong song {
      get { return _song; }
      set { _song = value; }
    }
    /// <summary>
    /// start_time and song_position are carried as plain strings, so this class does no parsing or
    /// range checking on them.
    /// </summary>
    private string _start_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string start_time {
      get { return _start_time; }
      set { _start_time = value; }
    }
    private string _song_link;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"song_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string song_link {
      get { return _song_link ?? ""; }
      set { _song_link = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool song_linkSpecified {
      get { return _song_link != null; }
      set { if (value == (_song_link == null)) _song_link = value ? this.song_link : null; }
    }
    private bool ShouldSerializesong_link() { return song_linkSpecified; }
    private void Resetsong_link() { song_linkSpecified = false; }
    
    /// <summary>
    /// A nullable int lets an explicit 0 and an absent offset differ: both read as 0, and only
    /// offset_secSpecified tells them apart. Setting offset_secSpecified to true on an absent value
    /// stores 0, while setting it to false, or calling Resetoffset_sec, clears it.
    /// </summary>
    private int? _offset_sec;
    /// <summary>
    /// Varint encoded. A negative offset is valid for the field type and costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"offset_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int offset_sec {
      get { return _offset_sec ?? default(int); }
      set { _offset_sec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool offset_secSpecified {
      get { return _offset_sec != null; }
      set { if (value == (_offset_sec == null)) _offset_sec = value ? this.offset_sec : (int?)null; }
    }
    private bool ShouldSerializeoffset_sec() { return offset_secSpecified; }
    private void Resetoffset_sec() { offset_secSpecified = false; }
    
    private string _song_position;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"song_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string song_position {
      get { return _song_position; }
      set { _song_position = value; }
    }
    /// <summary>
    /// Repeated field 6. protobuf-net appends decoded entries to this existing list instead of
    /// replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GMimeTypeLink> _mime_type_link = new global::System.Collections.Generic.List<GMimeTypeLink>();
    [global::ProtoBuf.ProtoMember(6, Name=@"mime_type_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GMimeTypeLink> mime_type_link {
      get { return _mime_type_link; }
    }
  
    /// <summary>
    /// Repeated field 7 of GMessaging, likewise appended in place. An empty list writes no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GMessaging> _pre_messaging = new global::System.Collections.Generic.List<GMessaging>();
    [global::ProtoBuf.ProtoMember(7, Name=@"pre_messaging", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GMessaging> pre_messaging {
      get { return _pre_messaging; }
    }
  
    /// <summary>
    /// Fields with unknown tags are kept here, so reserializing the item preserves them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

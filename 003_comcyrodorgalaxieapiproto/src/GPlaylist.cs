/*
 * Wraps a playlist as two repeated lists of GPlaylistItem: previous_item (field 1) and item (field
 * 2). Both lists are readonly and getter-only, so deserialization appends into them and callers
 * fill them with Add rather than by assignment. Element order is kept as written, and an empty
 * list adds nothing to the message.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPlaylist")]
  public class GPlaylist : global::ProtoBuf.IExtensible {
    public GPlaylist() {}
    private readonly global::System.Collections.Generic.List<GPlaylistItem> _previous_item = new global::System.Collections.Generic.List<GPlaylistItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"previous_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GPlaylistItem> previous_item {
      get { return _previous_item; }
    }
  
    private readonly global::System.Collections.Generic.List<GPlaylistItem> _item = new global::System.Collections.Generic.List<GPlaylistItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GPlaylistItem> item {
      get { return _item; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

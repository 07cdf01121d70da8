/*
 * Describes one karaoke mix variant as a protobuf-net message: a required mix type (field 1), any
 * number of nested GMimeTypeLink entries (field 2) and an optional unzip flag (field 3).
 * protobuf-net identifies each field by its tag number, not by property order or name, so those
 * numbers are what existing data depends on.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraokeMimeTypeLink")]
  public class GKaraokeMimeTypeLink : global::ProtoBuf.IExtensible {
    public GKaraokeMimeTypeLink() {}
    
    private GKaraokeMixType.Enum _mix_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mix_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GKaraokeMixType.Enum mix_type {
      get { return _mix_type; }
      set { _mix_type = value; }
    }
    /// <summary>
    /// The list is readonly and getter-only, so callers and the deserializer add entries to this
    /// one instance instead of replacing it. An empty list puts nothing on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GMimeTypeLink> _mime_type_link = new global::System.Collections.Generic.List<GMimeTypeLink>();
    [global::ProtoBuf.ProtoMember(2, Name=@"mime_type_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GMimeTypeLink> mime_type_link {
      get { return _mime_type_link; }
    }
  
    private bool? _unzip;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"unzip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool unzip {
      get { return _unzip ?? default(bool); }
      set { _unzip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unzipSpecified {
      get { return _unzip != null; }
      set { if (value == (_unzip == null)) _unzip = value ? this.unzip : (bool?)null; }
    }
    private bool ShouldSerializeunzip() { return unzipSpecified; }
    private void Resetunzip() { unzipSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

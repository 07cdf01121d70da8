/*
 * Carries request options as a protobuf-net message: a repeated list of GEventType.Enum values
 * (field 1) and an optional include_history_detail flag (field 2) whose presence is tracked
 * separately from its value.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GRequestDetail")]
  public class GRequestDetail : global::ProtoBuf.IExtensible {
    public GRequestDetail() {}
    /// <summary>
    /// Not packed, so each enum value is written as its own tag plus varint, and duplicates are
    /// kept as separate entries in order. An empty list sends no filter field at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GEventType.Enum> _event_type_filter = new global::System.Collections.Generic.List<GEventType.Enum>();
    [global::ProtoBuf.ProtoMember(1, Name=@"event_type_filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GEventType.Enum> event_type_filter {
      get { return _event_type_filter; }
    }
  
    private bool? _include_history_detail;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"include_history_detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool include_history_detail {
      get { return _include_history_detail ?? default(bool); }
      set { _include_history_detail = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool include_history_detailSpecified {
      get { return _include_history_detail != null; }
      // Setting this to true while absent stores false as an explicit value. The flag then goes on
      // the wire even though the getter result is unchanged.
      set { if (value == (_include_history_detail == null)) _include_history_detail = value ? this.include_history_detail : (bool?)null; }
    }
    private bool ShouldSerializeinclude_history_detail() { return include_history_detailSpecified; }
    private void Resetinclude_history_detail() { include_history_detailSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
    
}

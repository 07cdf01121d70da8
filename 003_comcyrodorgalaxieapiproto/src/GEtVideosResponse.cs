/*
 * Wraps a repeated GVideo field, tag 1, as a protobuf-net message. The list is created with the
 * object and only read through its getter, so both deserialization and callers add items to that
 * same instance.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVideosResponse")]
  public class GetVideosResponse : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GVideo> _video = new global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GVideo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"video", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GVideo> video
    {
      get { return _video; }
    }

    /// <summary>
    /// Holds wire fields this class does not map; protobuf-net creates it on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

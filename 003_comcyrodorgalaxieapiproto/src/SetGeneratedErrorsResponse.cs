/*
 * Defines a protobuf message with no declared fields; its only state is the lazily created
 * extension store, which keeps any fields read from the wire.
 */
namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetGeneratedErrorsResponse")]
  public class SetGeneratedErrorsResponse : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

/*
 * Protobuf request with no members of its own, so it serializes as an empty message; it keeps only
 * lazily made storage for unrecognized fields.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetActiveFeaturesRequest")]
    public class GetActiveFeaturesRequest : global::ProtoBuf.IExtensible
    {
        public GetActiveFeaturesRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

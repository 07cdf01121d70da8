/*
 * Protobuf request with no fields of its own; it sends an empty message, and its only state is the
 * lazily created holder for unrecognized wire fields.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAcceptedFeatureInputsRequest")]
    public class GetAcceptedFeatureInputsRequest : global::ProtoBuf.IExtensible
    {
        public GetAcceptedFeatureInputsRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

/*
 * Protobuf request holding a required GRequestContext and a repeated GFeature list; it has the
 * same list as GetFeaturesRequest but a context under tag 1 in place of a session token.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFeaturesWithoutSessionRequest")]
    public class GetFeaturesWithoutSessionRequest : global::ProtoBuf.IExtensible
    {
        public GetFeaturesWithoutSessionRequest() {}
        
        /// <summary>
        /// Required nested message with no default, so it reads as null until assigned.
        /// </summary>
        private GRequestContext _request_context;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GRequestContext request_context
        {
            get { return _request_context; }
            set { _request_context = value; }
        }
        /// <summary>
        /// Read-only list under tag 2; add to it, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GFeature> _supported_features = new global::System.Collections.Generic.List<GFeature>();
        [global::ProtoBuf.ProtoMember(2, Name=@"supported_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GFeature> supported_features
        {
            get { return _supported_features; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

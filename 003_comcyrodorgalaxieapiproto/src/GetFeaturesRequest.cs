/*
 * Protobuf request sending a required session token string and a repeated list of GFeature
 * entries.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFeaturesRequest")]
    public class GetFeaturesRequest : global::ProtoBuf.IExtensible
    {
        public GetFeaturesRequest() {}
        
        /// <summary>
        /// Required in the contract, but with no fallback the getter returns null until a token is
        /// assigned.
        /// </summary>
        private string _session_token;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }
        /// <summary>
        /// Read-only list under tag 2; add features to it, and an empty list puts nothing on the
        /// wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GFeature> _supported_features = new global::System.Collections.Generic.List<GFeature>();
        [global::ProtoBuf.ProtoMember(2, Name=@"supported_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GFeature> supported_features
        {
            get { return _supported_features; }
        }

        /// <summary>
        /// Unknown-tag storage, created only on request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

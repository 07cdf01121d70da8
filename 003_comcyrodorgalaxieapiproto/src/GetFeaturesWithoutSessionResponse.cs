/*
 * Protobuf response returning a required anonymous token string under tag 1 and a repeated list of
 * GFeature entries under tag 2.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFeaturesWithoutSessionResponse")]
    public class GetFeaturesWithoutSessionResponse : global::ProtoBuf.IExtensible
    {
        public GetFeaturesWithoutSessionResponse() {}
        
        /// <summary>
        /// Required member stored as a plain field; the getter returns null, not "", when no token
        /// was set or read.
        /// </summary>
        private string _anonymous_token;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"anonymous_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string anonymous_token
        {
            get { return _anonymous_token; }
            set { _anonymous_token = value; }
        }
        /// <summary>
        /// Read-only list created with the object; deserialization appends each feature in wire
        /// order, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GFeature> _valid_features = new global::System.Collections.Generic.List<GFeature>();
        [global::ProtoBuf.ProtoMember(2, Name=@"valid_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GFeature> valid_features
        {
            get { return _valid_features; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

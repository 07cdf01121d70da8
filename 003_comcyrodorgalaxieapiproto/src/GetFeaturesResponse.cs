/*
 * Protobuf response whose only member is a repeated list of GFeature entries under tag 1.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFeaturesResponse")]
    public class GetFeaturesResponse : global::ProtoBuf.IExtensible
    {
        public GetFeaturesResponse() {}
        
        /// <summary>
        /// Created with the object and never swapped, so it is empty, never null, when the message
        /// carries no features; deserialization appends in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GFeature> _valid_features = new global::System.Collections.Generic.List<GFeature>();
        [global::ProtoBuf.ProtoMember(1, Name=@"valid_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GFeature> valid_features
        {
            get { return _valid_features; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

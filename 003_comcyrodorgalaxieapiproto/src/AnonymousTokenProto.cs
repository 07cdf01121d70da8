/*
 * Protobuf message pairing two repeated lists, GFeatureInTest entries under tag 1 and GFeature
 * entries under tag 2, with storage for unrecognized fields.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnonymousTokenProto")]
    public class AnonymousTokenProto : global::ProtoBuf.IExtensible
    {
        public AnonymousTokenProto() {}
        
        /// <summary>
        /// Read-only list created with the object, so callers and the deserializer add to it rather
        /// than replace it; an empty list puts nothing on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GFeatureInTest> _anonymous_features = new global::System.Collections.Generic.List<GFeatureInTest>();
        [global::ProtoBuf.ProtoMember(1, Name=@"anonymous_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GFeatureInTest> anonymous_features
        {
            get { return _anonymous_features; }
        }

        private readonly global::System.Collections.Generic.List<GFeature> _features = new global::System.Collections.Generic.List<GFeature>();
        [global::ProtoBuf.ProtoMember(2, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GFeature> features
        {
            get { return _features; }
        }

        /// <summary>
        /// Lazily created holder for wire fields whose tags match no member here, so they survive a
        /// read followed by a re-write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

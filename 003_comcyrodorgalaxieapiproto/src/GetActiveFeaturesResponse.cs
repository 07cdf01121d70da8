/*
 * Protobuf response carrying one repeated list of GFeature entries under tag 1.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetActiveFeaturesResponse")]
    public class GetActiveFeaturesResponse : global::ProtoBuf.IExtensible
    {
        public GetActiveFeaturesResponse() {}
        
        /// <summary>
        /// Read-only list present from construction, so it is empty rather than null when nothing
        /// was sent; deserialization appends to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GFeature> _active_features = new global::System.Collections.Generic.List<GFeature>();
        [global::ProtoBuf.ProtoMember(1, Name=@"active_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GFeature> active_features
        {
            get { return _active_features; }
        }

        /// <summary>
        /// Holds wire fields with unknown tags, made on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

/*
 * Protobuf response holding a repeated list of GKeyValuePair entries under tag 1, plus storage for
 * unrecognized fields.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAcceptedFeatureInputsResponse")]
    public class GetAcceptedFeatureInputsResponse : global::ProtoBuf.IExtensible
    {
        public GetAcceptedFeatureInputsResponse() {}
        
        /// <summary>
        /// The list is created once and never replaced; callers add to it and deserialization
        /// appends each pair in wire order, while an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GKeyValuePair> _accepted_input = new global::System.Collections.Generic.List<GKeyValuePair>();
        [global::ProtoBuf.ProtoMember(1, Name=@"accepted_input", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GKeyValuePair> accepted_input
        {
            get { return _accepted_input; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

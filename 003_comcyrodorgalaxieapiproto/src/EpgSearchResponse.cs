/*
 * Protobuf response whose only member is a repeated list of GElectronicProgramGuide entries under
 * tag 1, the same shape as EpgGetUpNextEpgResponse.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EpgSearchResponse")]
    public class EpgSearchResponse : global::ProtoBuf.IExtensible
    {
        public EpgSearchResponse() {}
        
        /// <summary>
        /// Fixed list instance; add to it, and expect deserialization to append to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GElectronicProgramGuide> _electronic_program_guide = new global::System.Collections.Generic.List<GElectronicProgramGuide>();
        [global::ProtoBuf.ProtoMember(1, Name=@"electronic_program_guide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GElectronicProgramGuide> electronic_program_guide
        {
            get { return _electronic_program_guide; }
        }

        /// <summary>
        /// Keeps unrecognized wire fields so they are not lost on re-write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

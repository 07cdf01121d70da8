/*
 * Protobuf response holding only a repeated list of GElectronicProgramGuide entries under tag 1.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EpgGetUpNextEpgResponse")]
    public class EpgGetUpNextEpgResponse : global::ProtoBuf.IExtensible
    {
        public EpgGetUpNextEpgResponse() {}
        
        /// <summary>
        /// Read-only and created with the object; an empty list writes nothing, and deserialization
        /// appends entries in wire order rather than replacing the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GElectronicProgramGuide> _electronic_program_guide = new global::System.Collections.Generic.List<GElectronicProgramGuide>();
        [global::ProtoBuf.ProtoMember(1, Name=@"electronic_program_guide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GElectronicProgramGuide> electronic_program_guide
        {
            get { return _electronic_program_guide; }
        }

        /// <summary>
        /// Keeps fields with unknown tags for round trips.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

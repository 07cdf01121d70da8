/*
 * Protobuf message holding an optional string key and an optional 64-bit count, each able to tell
 * unset apart from an empty or zero value.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GEpgAggregatedKey")]
    public class GEpgAggregatedKey : global::ProtoBuf.IExtensible
    {
        public GEpgAggregatedKey() {}
        
        private string _key;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key ?? ""; }
            set { _key = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool keySpecified
        {
          get { return _key != null; }
          set { if (value == (_key == null)) _key = value ? this.key : (string)null; }
        }
        private bool ShouldSerializekey() { return keySpecified; }
        private void Resetkey() { keySpecified = false; }
		
        /// <summary>
        /// Nullable so unset differs from 0; TwosComplement writes it as a plain varint, so a
        /// negative count takes ten bytes.
        /// </summary>
        private long? _doc_count;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"doc_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long doc_count
        {
            // Unset reads as 0; use doc_countSpecified to tell that from a real count of 0.
            get { return _doc_count ?? default(long); }
            set { _doc_count = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool doc_countSpecified
        {
          get { return _doc_count != null; }
          // True on an unset count stores 0, false on a set count stores null; any other call
          // leaves it as is.
          set { if (value == (_doc_count == null)) _doc_count = value ? this.doc_count : (long?)null; }
        }
        /// <summary>
        /// protobuf-net calls these by name, so an unset count is not written.
        /// </summary>
        private bool ShouldSerializedoc_count() { return doc_countSpecified; }
        private void Resetdoc_count() { doc_countSpecified = false; }
		
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

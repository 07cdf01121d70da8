/*
 * Protobuf message pairing an optional field name under tag 1 with a repeated list of
 * GEpgAggregatedKey entries under tag 2.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GEpgAggregatedFieldsResult")]
    public class GEpgAggregatedFieldsResult : global::ProtoBuf.IExtensible
    {
        public GEpgAggregatedFieldsResult() {}
        
        /// <summary>
        /// Null until set; the getter turns that into "", and field_nameSpecified reports whether
        /// it was set.
        /// </summary>
        private string _field_name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"field_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string field_name
        {
            get { return _field_name ?? ""; }
            set { _field_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool field_nameSpecified
        {
          get { return _field_name != null; }
          // Example: true while null stores "", false while set stores null; a request matching
          // the current state does nothing.
          set { if (value == (_field_name == null)) _field_name = value ? this.field_name : (string)null; }
        }
        private bool ShouldSerializefield_name() { return field_nameSpecified; }
        private void Resetfield_name() { field_nameSpecified = false; }
		
        /// <summary>
        /// Read-only list created with the object; deserialization appends keys to it, and an empty
        /// list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GEpgAggregatedKey> _aggregated_keys = new global::System.Collections.Generic.List<GEpgAggregatedKey>();
        [global::ProtoBuf.ProtoMember(2, Name=@"aggregated_keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GEpgAggregatedKey> aggregated_keys
        {
            get { return _aggregated_keys; }
        }

        /// <summary>
        /// Storage for unknown tags, made on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

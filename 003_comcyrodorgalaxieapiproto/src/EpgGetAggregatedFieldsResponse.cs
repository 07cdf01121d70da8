/*
 * Protobuf response echoing operator, channel and language identifiers plus a total hit count, all
 * as optional strings, followed by a repeated list of GEpgAggregatedFieldsResult entries. Each
 * optional string keeps null as "unset": its getter hides that as "", its Specified property
 * exposes it, and its ShouldSerialize hook lets protobuf-net leave unset members off the wire.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EpgGetAggregatedFieldsResponse")]
    public class EpgGetAggregatedFieldsResponse : global::ProtoBuf.IExtensible
    {
        public EpgGetAggregatedFieldsResponse() {}
        
        /// <summary>
        /// Null until assigned or read from tag 1; reading the property never yields null.
        /// </summary>
        private string _operator_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id ?? ""; }
            set { _operator_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool operator_idSpecified
        {
          get { return _operator_id != null; }
          // Changes state only when the requested flag differs from the current one: true on a
          // null field stores "", false on a set field stores null, and any other call is a no-op.
          set { if (value == (_operator_id == null)) _operator_id = value ? this.operator_id : (string)null; }
        }
        /// <summary>
        /// Picked up by protobuf-net by name; an unset operator_id is not serialized, and Reset
        /// makes it unset again.
        /// </summary>
        private bool ShouldSerializeoperator_id() { return operator_idSpecified; }
        private void Resetoperator_id() { operator_idSpecified = false; }
		
        private string _channel_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string channel_id
        {
            get { return _channel_id ?? ""; }
            set { _channel_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool channel_idSpecified
        {
          get { return _channel_id != null; }
          set { if (value == (_channel_id == null)) _channel_id = value ? this.channel_id : (string)null; }
        }
        private bool ShouldSerializechannel_id() { return channel_idSpecified; }
        private void Resetchannel_id() { channel_idSpecified = false; }
		
        /// <summary>
        /// Same null-means-unset scheme as operator_id, under tag 3.
        /// </summary>
        private string _language_code;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string language_code
        {
            get { return _language_code ?? ""; }
            set { _language_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool language_codeSpecified
        {
          get { return _language_code != null; }
          set { if (value == (_language_code == null)) _language_code = value ? this.language_code : (string)null; }
        }
        private bool ShouldSerializelanguage_code() { return language_codeSpecified; }
        private void Resetlanguage_code() { language_codeSpecified = false; }
		
        /// <summary>
        /// The hit count travels as a string, not a number, so callers parse it themselves; an
        /// unset count reads as "" rather than "0".
        /// </summary>
        private string _total_hits;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total_hits", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string total_hits
        {
            get { return _total_hits ?? ""; }
            set { _total_hits = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool total_hitsSpecified
        {
          get { return _total_hits != null; }
          set { if (value == (_total_hits == null)) _total_hits = value ? this.total_hits : (string)null; }
        }
        private bool ShouldSerializetotal_hits() { return total_hitsSpecified; }
        private void Resettotal_hits() { total_hitsSpecified = false; }
		
        /// <summary>
        /// Repeated tag 5; the list exists from construction and is never replaced, so
        /// deserialization appends each result to it in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GEpgAggregatedFieldsResult> _aggregated_field_result = new global::System.Collections.Generic.List<GEpgAggregatedFieldsResult>();
        [global::ProtoBuf.ProtoMember(5, Name=@"aggregated_field_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GEpgAggregatedFieldsResult> aggregated_field_result
        {
            get { return _aggregated_field_result; }
        }

        /// <summary>
        /// Holds wire fields whose tags match no member here, created only when createIfMissing is
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

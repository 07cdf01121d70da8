/*
 * Protobuf response with three required strings, operator id, channel id and language code, and an
 * optional from/to date range. The required members are plain fields that read as null when unset,
 * while the dates use the null-means-unset scheme with a "" fallback, a Specified flag and
 * ShouldSerialize/Reset hooks.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EpgGetEpgDateRangeResponse")]
    public class EpgGetEpgDateRangeResponse : global::ProtoBuf.IExtensible
    {
        public EpgGetEpgDateRangeResponse() {}
        
        /// <summary>
        /// Required member with no fallback, so a response built without it returns null here.
        /// </summary>
        private string _operator_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id; }
            set { _operator_id = value; }
        }
        private string _channel_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string channel_id
        {
            get { return _channel_id; }
            set { _channel_id = value; }
        }
        private string _language_code;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string language_code
        {
            get { return _language_code; }
            set { _language_code = value; }
        }
        /// <summary>
        /// Optional tag 4; reading it when unset gives "", and from_dateSpecified tells that apart
        /// from a date sent as an empty string.
        /// </summary>
        private string _from_date;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"from_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string from_date
        {
            get { return _from_date ?? ""; }
            set { _from_date = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool from_dateSpecified
        {
          get { return _from_date != null; }
          // Acts only on a change: true on null stores "", false on a set value stores null, and
          // other calls do nothing.
          set { if (value == (_from_date == null)) _from_date = value ? this.from_date : (string)null; }
        }
        /// <summary>
        /// Found by protobuf-net by name, so an unset from_date is skipped when writing.
        /// </summary>
        private bool ShouldSerializefrom_date() { return from_dateSpecified; }
        private void Resetfrom_date() { from_dateSpecified = false; }
		
        /// <summary>
        /// Same scheme as from_date under tag 5; the two dates are set independently of each other.
        /// </summary>
        private string _to_date;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"to_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string to_date
        {
            get { return _to_date ?? ""; }
            set { _to_date = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool to_dateSpecified
        {
          get { return _to_date != null; }
          set { if (value == (_to_date == null)) _to_date = value ? this.to_date : (string)null; }
        }
        private bool ShouldSerializeto_date() { return to_dateSpecified; }
        private void Resetto_date() { to_dateSpecified = false; }
		
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

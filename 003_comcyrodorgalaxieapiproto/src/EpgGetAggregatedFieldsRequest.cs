/*
 * Protobuf request carrying an optional request context, an optional channel id, a repeated list
 * of field names and an optional from/to date pair, all of them strings except the context. Each
 * optional string follows one scheme: a nullable backing field, a getter that turns null into "",
 * a Specified flag that reports whether the field is set, and ShouldSerialize/Reset hooks that
 * protobuf-net calls so unset fields are left off the wire.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EpgGetAggregatedFieldsRequest")]
    public class EpgGetAggregatedFieldsRequest : global::ProtoBuf.IExtensible
    {
        public EpgGetAggregatedFieldsRequest() {}
        
        /// <summary>
        /// Optional nested message; null means the context is absent and nothing is written for tag
        /// 1.
        /// </summary>
        private GRequestContext _request_context = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GRequestContext request_context
        {
            get { return _request_context; }
            set { _request_context = value; }
        }
        /// <summary>
        /// Stays null until assigned or read; the getter shows an unset id as "", so use
        /// channel_idSpecified, not the value, to tell unset from empty.
        /// </summary>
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
          // Acts only when the flag would change: setting true on a null field stores "" (taken
          // from the getter), setting false on a set field stores null; setting true again on a
          // set value leaves it untouched.
          set { if (value == (_channel_id == null)) _channel_id = value ? this.channel_id : (string)null; }
        }
        /// <summary>
        /// protobuf-net finds these by naming convention: ShouldSerialize skips the member when
        /// unset, and Reset clears it back to null.
        /// </summary>
        private bool ShouldSerializechannel_id() { return channel_idSpecified; }
        private void Resetchannel_id() { channel_idSpecified = false; }
		
        /// <summary>
        /// Repeated field names; the list is read-only, so add entries to it, and deserialization
        /// appends to the existing list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _field_name = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name=@"field_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> field_name
        {
            get { return _field_name; }
        }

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
          set { if (value == (_from_date == null)) _from_date = value ? this.from_date : (string)null; }
        }
        private bool ShouldSerializefrom_date() { return from_dateSpecified; }
        private void Resetfrom_date() { from_dateSpecified = false; }
		
        /// <summary>
        /// Same optional scheme as from_date; the two dates are set independently, so either may be
        /// sent without the other.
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

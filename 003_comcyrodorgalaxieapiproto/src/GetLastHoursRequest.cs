/*
 * Defines a request message that names channels and carries a required item count and current
 * time. It also has an optional session token, request context, number of previous hours and data
 * options. The lists are created once and exposed only through getters, so callers, and
 * protobuf-net on read, fill them in place. The optional scalars use null as "absent", and their
 * Specified and ShouldSerialize members decide whether each tag is written.
 */
namespace com.cyrodor.galaxie.api.proto {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetLastHoursRequest")]
    public class GetLastHoursRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        private GRequestContext _request_context = null;
        /// <summary>
        /// The field is readonly, so the reference never changes and protobuf-net appends decoded
        /// entries to it. Each string is written as its own tag 2 entry, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _channel_id = new global::System.Collections.Generic.List<string>();
        private int? _num_previous_hours_to_get;
        private string _current_time;
        private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            // A null token reads as an empty string, yet session_tokenSpecified stays false and
            // nothing is written. Assigning an empty string instead marks the field present and
            // sends an empty tag 1.
            get { return _session_token ?? ""; }
            set { _session_token = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool session_tokenSpecified
        {
            get { return _session_token != null; }
            set
            {
                if (value == (_session_token == null)) _session_token = value ? session_token : null;
            }
        }
        private bool ShouldSerializesession_token() { return session_tokenSpecified; }
        private void Resetsession_token() { session_tokenSpecified = false; }

        /// <summary>
        /// Tag 7 is declared second, but the wire identifies a field by its number. Reordering the
        /// declarations changes nothing, whereas renumbering breaks agreement with peers that use
        /// the old number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GRequestContext request_context
        {
            get { return _request_context; }
            set { _request_context = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> channel_id
        {
            get { return _channel_id; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"num_items_to_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num_items_to_get
        {
            get { return _num_items_to_get; }
            set { _num_items_to_get = value; }
        }
        /// <summary>
        /// A plain int, not nullable, so there is no Specified flag. Tag 3 is always treated as
        /// present, and 0 is a real value.
        /// </summary>
        private int _num_items_to_get;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num_previous_hours_to_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num_previous_hours_to_get
        {
            get { return _num_previous_hours_to_get ?? default(int); }
            set { _num_previous_hours_to_get = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool num_previous_hours_to_getSpecified
        {
            get { return _num_previous_hours_to_get != null; }
            set
            {
                // Setting the flag true on a null field stores 0, taken from the getter's
                // fallback. Setting it false clears the field, so tag 4 is skipped.
                if (value == (_num_previous_hours_to_get == null)) _num_previous_hours_to_get = value ? num_previous_hours_to_get : (int?)null;
            }
        }
        private bool ShouldSerializenum_previous_hours_to_get() { return num_previous_hours_to_getSpecified; }
        private void Resetnum_previous_hours_to_get() { num_previous_hours_to_getSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"current_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string current_time
        {
            get { return _current_time; }
            set { _current_time = value; }
        }
        /// <summary>
        /// Not packed, so each enum element is written as a separate varint under tag 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GDataOption.Enum> data_option
        {
            get { return _data_option; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

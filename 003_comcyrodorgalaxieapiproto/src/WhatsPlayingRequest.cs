/*
 * Defines a request message listing channels with a required number of items, a required current
 * time and an optional count of earlier items. It also carries an optional session token, request
 * context and data options. Repeated members are lists owned by the message and filled in place.
 * Optional scalars keep null as the absent state, which their Specified and ShouldSerialize
 * members turn into a decision to write or skip the tag.
 */
namespace com.cyrodor.galaxie.api.proto {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WhatsPlayingRequest")]
    public class WhatsPlayingRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        private GRequestContext _request_context = null;
        /// <summary>
        /// Only a getter is exposed, so callers add or remove ids rather than replace the list. An
        /// empty list produces no tag 2 output.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _channel_id = new global::System.Collections.Generic.List<string>();
        private int? _num_previous_items_to_get;
        private string _current_time;
        private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            // Returns an empty string when unset, so callers cannot tell "unset" from "empty"
            // through this getter. session_tokenSpecified makes that distinction.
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
        /// Null leaves tag 7 out entirely, and a non-null context is encoded as a nested message.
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
        /// Required counter with no presence tracking. A new request carries 0 until it is
        /// assigned.
        /// </summary>
        private int _num_items_to_get;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num_previous_items_to_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num_previous_items_to_get
        {
            get { return _num_previous_items_to_get ?? default(int); }
            set { _num_previous_items_to_get = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool num_previous_items_to_getSpecified
        {
            get { return _num_previous_items_to_get != null; }
            set
            {
                // Example: on a fresh request, setting num_previous_items_to_getSpecified to true
                // stores 0 and tag 4 is written as 0. Any direct assignment to
                // num_previous_items_to_get also marks it present.
                if (value == (_num_previous_items_to_get == null)) _num_previous_items_to_get = value ? num_previous_items_to_get : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls this by name convention, so tag 4 is emitted only while the nullable
        /// field holds a value.
        /// </summary>
        private bool ShouldSerializenum_previous_items_to_get() { return num_previous_items_to_getSpecified; }
        private void Resetnum_previous_items_to_get() { num_previous_items_to_getSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"current_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string current_time
        {
            get { return _current_time; }
            set { _current_time = value; }
        }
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

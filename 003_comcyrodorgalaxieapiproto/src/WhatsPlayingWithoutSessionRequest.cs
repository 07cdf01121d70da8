/*
 * Defines a request message that needs no session token. It identifies the caller by optional
 * platform, operator id, language code and client time, lists supported features twice (as enum
 * values and as messages), and asks for channels, counts and data options. Every optional scalar
 * keeps null as "absent": its getter substitutes a fallback, while its Specified flag and private
 * ShouldSerialize method stop protobuf-net from writing the tag until a value is assigned. The
 * lists are owned by the message and filled in place.
 */
namespace com.cyrodor.galaxie.api.proto {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WhatsPlayingWithoutSessionRequest")]
    public class WhatsPlayingWithoutSessionRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nullable so that an unsent platform differs from the enum's zero value. The getter
        /// returns that zero value when the field is null.
        /// </summary>
        private GPlatform.Enum? _platform;
        private string _operator_id;
        private string _language_code;
        private string _client_time;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GPlatform.Enum platform
        {
            get { return _platform ?? default(GPlatform.Enum); }
            set { _platform = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool platformSpecified
        {
            get { return _platform != null; }
            set
            {
                // Setting the flag true on a null field stores the enum's zero value. Setting it
                // false drops the platform back to null.
                if (value == (_platform == null)) _platform = value ? platform : (GPlatform.Enum?)null;
            }
        }
        private bool ShouldSerializeplatform() { return platformSpecified; }
        private void Resetplatform() { platformSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string operator_id
        {
            // A null operator id reads as an empty string but is not written. An assigned empty
            // string is written under tag 2.
            get { return _operator_id ?? ""; }
            set { _operator_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool operator_idSpecified
        {
            get { return _operator_id != null; }
            set
            {
                if (value == (_operator_id == null)) _operator_id = value ? operator_id : null;
            }
        }
        private bool ShouldSerializeoperator_id() { return operator_idSpecified; }
        private void Resetoperator_id() { operator_idSpecified = false; }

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
            set
            {
                if (value == (_language_code == null)) _language_code = value ? language_code : null;
            }
        }
        private bool ShouldSerializelanguage_code() { return language_codeSpecified; }
        private void Resetlanguage_code() { language_codeSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_time
        {
            get { return _client_time ?? ""; }
            set { _client_time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool client_timeSpecified
        {
            get { return _client_time != null; }
            set
            {
                // The field changes only when the flag disagrees with its current state. Setting
                // true on a null field stores an empty string, and setting false on a set field
                // stores null.
                if (value == (_client_time == null)) _client_time = value ? client_time : null;
            }
        }
        private bool ShouldSerializeclient_time() { return client_timeSpecified; }
        private void Resetclient_time() { client_timeSpecified = false; }

        /// <summary>
        /// Tag 5 carries features as bare enum values, each written as a varint. Tag 6 below
        /// carries them as full nested messages, and the two lists are filled independently.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GFeature.Enum> _supported_features = new global::System.Collections.Generic.List<GFeature.Enum>();
        [global::ProtoBuf.ProtoMember(5, Name=@"supported_features", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GFeature.Enum> supported_features
        {
            get { return _supported_features; }
        }

        private readonly global::System.Collections.Generic.List<GFeature> _features = new global::System.Collections.Generic.List<GFeature>();
        [global::ProtoBuf.ProtoMember(6, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GFeature> features
        {
            get { return _features; }
        }

        /// <summary>
        /// Channel ids sit at tag 7 here, unlike the session-based requests, which use tag 2. Peers
        /// must agree on the number.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _channel_id = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(7, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> channel_id
        {
            get { return _channel_id; }
        }

        private int? _num_items_to_get;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"num_items_to_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num_items_to_get
        {
            // When unset, the getter reports 3, but nothing is written and the receiver sees no
            // tag 8. Example: assigning 3 explicitly makes num_items_to_getSpecified true, so 3 is
            // then written even though it equals the fallback.
            get { return _num_items_to_get ?? 3; }
            set { _num_items_to_get = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool num_items_to_getSpecified
        {
            get { return _num_items_to_get != null; }
            set
            {
                // Setting the flag true on a null field stores 3, the getter's fallback, rather
                // than 0.
                if (value == (_num_items_to_get == null)) _num_items_to_get = value ? num_items_to_get : (int?)null;
            }
        }
        private bool ShouldSerializenum_items_to_get() { return num_items_to_getSpecified; }
        private void Resetnum_items_to_get() { num_items_to_getSpecified = false; }

        private int? _num_previous_items_to_get;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"num_previous_items_to_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num_previous_items_to_get
        {
            // Unlike num_items_to_get, this falls back to 0 when unset.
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
                if (value == (_num_previous_items_to_get == null)) _num_previous_items_to_get = value ? num_previous_items_to_get : (int?)null;
            }
        }
        private bool ShouldSerializenum_previous_items_to_get() { return num_previous_items_to_getSpecified; }
        private void Resetnum_previous_items_to_get() { num_previous_items_to_getSpecified = false; }

        private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
        /// <summary>
        /// Tag 10 holds data options as separate varint entries, one per element, and an empty list
        /// writes none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GDataOption.Enum> data_option
        {
            get { return _data_option; }
        }

        /// <summary>
        /// Holds tags unknown to this contract so that they are carried through when the message is
        /// written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

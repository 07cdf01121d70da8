/*
 * Protobuf request with two members marked required, a request context and a channel id, and no
 * optional fields.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EpgGetEpgDateRangeRequest")]
    public class EpgGetEpgDateRangeRequest : global::ProtoBuf.IExtensible
    {
        public EpgGetEpgDateRangeRequest() {}
        
        /// <summary>
        /// Required in the contract but not checked here: there is no default, Specified flag or
        /// null fallback, so an unset context reads as null.
        /// </summary>
        private GRequestContext _request_context;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GRequestContext request_context
        {
            get { return _request_context; }
            set { _request_context = value; }
        }
        /// <summary>
        /// Unlike the optional strings in neighbouring messages, the getter returns null when
        /// unset, not "".
        /// </summary>
        private string _channel_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string channel_id
        {
            get { return _channel_id; }
            set { _channel_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

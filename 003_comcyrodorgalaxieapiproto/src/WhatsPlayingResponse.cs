/*
 * Defines the response message: a repeated list of playing-detail messages under tag 1, with
 * unknown tags kept in the extension object.
 */
namespace com.cyrodor.galaxie.api.proto {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WhatsPlayingResponse")]
    public class WhatsPlayingResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Each element is encoded as a separate nested message, in list order. An empty list
        /// produces an empty message body.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GPlayingDetails> _playing_detail = new global::System.Collections.Generic.List<GPlayingDetails>();
        [global::ProtoBuf.ProtoMember(1, Name=@"playing_detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GPlayingDetails> playing_detail
        {
            get { return _playing_detail; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

/*
 * Carries a protobuf-net message whose sole field, number 1, is a repeated sequence of GSong
 * values; fields the contract does not declare go into the extension object instead of being
 * dropped.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace com.cyrodor.galaxie.api.proto
{

    [global::System.Serializable, ProtoContract(Name=@"GetSongsWithoutSessionResponse")]
    public class GetSongsWithoutSessionResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly with no setter, so deserialization appends into this list and callers add songs
        /// to it in place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GSong> _song = new global::System.Collections.Generic.List<GSong>();
        [global::ProtoBuf.ProtoMember(1, Name=@"song", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GSong> song
        {
            get { return _song; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

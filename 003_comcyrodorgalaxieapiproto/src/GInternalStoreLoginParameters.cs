/*
 * Holds the two required strings of an internal-store login, token (tag 1) and operator_id (tag
 * 2), as a protobuf-net message.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GInternalStoreLoginParameters")]
    public class GInternalStoreLoginParameters : IExtensible
    {

        /// <summary>
        /// The serializer matches this field only by tag number 1. A field with the same name in
        /// another message here is unrelated to this one on the wire.
        /// </summary>
        private string _token;
        [ProtoMember(1, IsRequired = true, Name = @"token", DataFormat = DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        private string _operator_id;
        [ProtoMember(2, IsRequired = true, Name = @"operator_id", DataFormat = DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id; }
            set { _operator_id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

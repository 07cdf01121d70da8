/*
 * Holds four required string fields for this login variant: short_media_token, resource_id,
 * encrypted_uid and operator_id, under tags 1 to 4. There are no optional members and no presence
 * flags.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GAdobePassLoginParameters")]
    public class GAdobePassLoginParameters : IExtensible
    {

        /// <summary>
        /// Each field is identified on the wire by its tag number, not by property order.
        /// Renumbering any of tags 1 to 4 breaks compatibility with peers that use the same
        /// contract.
        /// </summary>
        private string _short_media_token;
        [ProtoMember(1, IsRequired = true, Name = @"short_media_token", DataFormat = DataFormat.Default)]
        public string short_media_token
        {
            get { return _short_media_token; }
            set { _short_media_token = value; }
        }
        private string _resource_id;
        [ProtoMember(2, IsRequired = true, Name = @"resource_id", DataFormat = DataFormat.Default)]
        public string resource_id
        {
            get { return _resource_id; }
            set { _resource_id = value; }
        }
        private string _encrypted_uid;
        [ProtoMember(3, IsRequired = true, Name = @"encrypted_uid", DataFormat = DataFormat.Default)]
        public string encrypted_uid
        {
            get { return _encrypted_uid; }
            set { _encrypted_uid = value; }
        }
        private string _operator_id;
        [ProtoMember(4, IsRequired = true, Name = @"operator_id", DataFormat = DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id; }
            set { _operator_id = value; }
        }
        /// <summary>
        /// Receives fields with unknown tags during deserialization so they are emitted again when
        /// the object is re-serialized. It is created lazily by GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

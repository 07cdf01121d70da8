/*
 * Returns encrypted_requestor_id as its single required string field under tag 1, paired with the
 * field-less request message of the same name stem. The class stores the value as given and
 * decodes nothing itself.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GetAdobeEncryptedRequestorIdResponse")]
    public class GetAdobeEncryptedRequestorIdResponse : IExtensible
    {

        private string _encrypted_requestor_id;
        [ProtoMember(1, IsRequired = true, Name = @"encrypted_requestor_id", DataFormat = DataFormat.Default)]
        public string encrypted_requestor_id
        {
            get { return _encrypted_requestor_id; }
            set { _encrypted_requestor_id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

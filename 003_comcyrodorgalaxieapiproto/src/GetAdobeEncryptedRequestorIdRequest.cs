/*
 * Defines an empty protobuf-net request message with no fields of its own. Serializing it yields
 * no bytes unless extension fields were captured during an earlier read.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GetAdobeEncryptedRequestorIdRequest")]
    public class GetAdobeEncryptedRequestorIdRequest : IExtensible
    {

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

/*
 * Wraps a single required token string under tag 1. The extension slot keeps any unrecognized
 * tags, so re-serializing a received message loses nothing.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GRedirectedPremiumLoginParameters")]
    public class GRedirectedPremiumLoginParameters : IExtensible
    {

        private string _token;
        [ProtoMember(1, IsRequired = true, Name = @"token", DataFormat = DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

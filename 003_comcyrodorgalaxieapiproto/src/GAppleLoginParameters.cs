/*
 * Wraps a single required authorization_code string as protobuf-net tag 1. Its extension slot
 * keeps any unrecognized fields across a read-and-rewrite.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GAppleLoginParameters")]
    public class GAppleLoginParameters : IExtensible
    {

        private string _authorization_code;
        [ProtoMember(1, IsRequired = true, Name = @"authorization_code", DataFormat = DataFormat.Default)]
        public string authorization_code
        {
            get { return _authorization_code; }
            set { _authorization_code = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

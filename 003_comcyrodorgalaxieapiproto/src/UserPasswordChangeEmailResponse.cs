/*
 * Reports the result of an email change as one required bool, success under tag 1. As a required
 * member it is always written, so false appears on the wire instead of being omitted.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"UserPasswordChangeEmailResponse")]
    public class UserPasswordChangeEmailResponse : IExtensible
    {

        private bool _success;
        [ProtoMember(1, IsRequired = true, Name = @"success", DataFormat = DataFormat.Default)]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

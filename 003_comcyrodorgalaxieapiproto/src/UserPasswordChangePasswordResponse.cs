/*
 * Returns the outcome of a password change as the single required bool success under tag 1. A
 * newly built object holds false until set, and unknown tags from the wire are kept in the
 * extension object.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"UserPasswordChangePasswordResponse")]
    public class UserPasswordChangePasswordResponse : IExtensible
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

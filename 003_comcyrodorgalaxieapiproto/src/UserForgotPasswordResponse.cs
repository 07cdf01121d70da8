/*
 * Answers a forgot-password request with one required bool, success under tag 1, which
 * protobuf-net writes even when it is false. Unknown incoming tags are retained in the extension
 * object.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"UserForgotPasswordResponse")]
    public class UserForgotPasswordResponse : IExtensible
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

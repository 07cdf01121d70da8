/*
 * Carries an email-change request as three required protobuf-net strings: session_token (tag 1),
 * new_email (tag 2) and password (tag 3). The class holds these values as given and performs no
 * validation of its own.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"UserPasswordChangeEmailRequest")]
    public class UserPasswordChangeEmailRequest : IExtensible
    {

        private string _session_token;
        [ProtoMember(1, IsRequired = true, Name = @"session_token", DataFormat = DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }
        private string _new_email;
        [ProtoMember(2, IsRequired = true, Name = @"new_email", DataFormat = DataFormat.Default)]
        public string new_email
        {
            get { return _new_email; }
            set { _new_email = value; }
        }
        private string _password;
        [ProtoMember(3, IsRequired = true, Name = @"password", DataFormat = DataFormat.Default)]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        /// <summary>
        /// Holds unrecognized tags from a received message, so re-serializing keeps them.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

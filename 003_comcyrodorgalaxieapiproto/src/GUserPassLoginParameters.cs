/*
 * Carries the username (tag 1) and password (tag 2) of a username-and-password login as required
 * protobuf-net string fields.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GUserPassLoginParameters")]
    public class GUserPassLoginParameters : IExtensible
    {

        private string _username;
        [ProtoMember(1, IsRequired = true, Name = @"username", DataFormat = DataFormat.Default)]
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        private string _password;
        [ProtoMember(2, IsRequired = true, Name = @"password", DataFormat = DataFormat.Default)]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        /// <summary>
        /// Unknown tags read from the wire are stored here and written back on serialization, so
        /// passing a received message on keeps them.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

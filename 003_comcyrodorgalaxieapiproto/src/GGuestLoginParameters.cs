/*
 * Holds the two required strings of a guest login, user_id under tag 1 and operator_id under tag
 * 2, as a protobuf-net message with no optional fields.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GGuestLoginParameters")]
    public class GGuestLoginParameters : IExtensible
    {

        private string _user_id;
        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.Default)]
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private string _operator_id;
        [ProtoMember(2, IsRequired = true, Name = @"operator_id", DataFormat = DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id; }
            set { _operator_id = value; }
        }
        /// <summary>
        /// Keeps fields whose tags this class has no member for, so they survive a
        /// deserialize-then-serialize round trip.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

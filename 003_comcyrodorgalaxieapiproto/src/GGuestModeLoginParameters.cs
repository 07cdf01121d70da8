/*
 * Carries one required string, unique_guest_id under tag 1. Any unknown tags met during
 * deserialization are kept in the extension object and written back on serialization.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GGuestModeLoginParameters")]
    public class GGuestModeLoginParameters : IExtensible
    {

        private string _unique_guest_id;
        [ProtoMember(1, IsRequired = true, Name = @"unique_guest_id", DataFormat = DataFormat.Default)]
        public string unique_guest_id
        {
            get { return _unique_guest_id; }
            set { _unique_guest_id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

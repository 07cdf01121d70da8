/*
 * Carries one required country_code string under tag 1. Unknown tags met while deserializing are
 * held in extensionObject, so a read-modify-write keeps them.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GCountryCodeLoginParameters")]
    public class GCountryCodeLoginParameters : IExtensible
    {

        private string _country_code;
        [ProtoMember(1, IsRequired = true, Name = @"country_code", DataFormat = DataFormat.Default)]
        public string country_code
        {
            get { return _country_code; }
            set { _country_code = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

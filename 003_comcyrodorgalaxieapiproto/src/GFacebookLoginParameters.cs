/*
 * Carries the single required access_token string under tag 1. Unrecognized tags encountered while
 * reading are kept in the extension object and written back out.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GFacebookLoginParameters")]
    public class GFacebookLoginParameters : IExtensible
    {

        private string _access_token;
        [ProtoMember(1, IsRequired = true, Name = @"access_token", DataFormat = DataFormat.Default)]
        public string access_token
        {
            get { return _access_token; }
            set { _access_token = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

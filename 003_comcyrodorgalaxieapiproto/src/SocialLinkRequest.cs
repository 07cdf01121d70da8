/*
 * Carries a social-account link request as a protobuf-net message. session_token (1), source (2)
 * and access_token (3) are required, and needs_dev_access (4) is optional. source is held as a
 * plain enum, so an object that was never assigned one sends default(GLoginType.Enum).
 * needs_dev_access uses a nullable bool, so an explicit false stays distinguishable from not sent.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"SocialLinkRequest")]
    public class SocialLinkRequest : IExtensible
    {

        private string _session_token;
        [ProtoMember(1, IsRequired = true, Name = @"session_token", DataFormat = DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }
        /// <summary>
        /// DataFormat.TwosComplement encodes this field as a varint of the enum's numeric value.
        /// Being required and non-nullable, it has no presence flag.
        /// </summary>
        private GLoginType.Enum _source;
        [ProtoMember(2, IsRequired = true, Name = @"source", DataFormat = DataFormat.TwosComplement)]
        public GLoginType.Enum source
        {
            get { return _source; }
            set { _source = value; }
        }
        private string _access_token;
        [ProtoMember(3, IsRequired = true, Name = @"access_token", DataFormat = DataFormat.Default)]
        public string access_token
        {
            get { return _access_token; }
            set { _access_token = value; }
        }
        private bool? _needs_dev_access;
        [ProtoMember(4, IsRequired = false, Name = @"needs_dev_access", DataFormat = DataFormat.Default)]
        public bool needs_dev_access
        {
            get { return _needs_dev_access ?? default(bool); }
            set { _needs_dev_access = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool needs_dev_accessSpecified
        {
            get { return _needs_dev_access != null; }
            // For example, setting true on an unset flag stores false (the bool default) and marks
            // tag 4 present. Setting false clears it back to null.
            set { if (value == (_needs_dev_access == null)) _needs_dev_access = value ? this.needs_dev_access : (bool?)null; }
        }
        private bool ShouldSerializeneeds_dev_access() => needs_dev_accessSpecified;
        private void Resetneeds_dev_access() => needs_dev_accessSpecified = false;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

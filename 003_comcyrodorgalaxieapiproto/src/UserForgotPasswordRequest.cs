/*
 * Describes a forgot-password request as a protobuf-net message. username (1) and language_tag (2)
 * are required strings. product (3) and client_app (5) are optional nested messages, and platform
 * (4) is an optional enum. The nested messages use null to mean absent. platform uses a nullable
 * backing field with a Specified flag and a ShouldSerialize method, so each optional part is
 * written only when set.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"UserForgotPasswordRequest")]
    public class UserForgotPasswordRequest : IExtensible
    {

        private string _username;
        [ProtoMember(1, IsRequired = true, Name = @"username", DataFormat = DataFormat.Default)]
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        private string _language_tag;
        [ProtoMember(2, IsRequired = true, Name = @"language_tag", DataFormat = DataFormat.Default)]
        public string language_tag
        {
            get { return _language_tag; }
            set { _language_tag = value; }
        }
        /// <summary>
        /// This field is declared before product but tagged 5. The serializer orders and matches
        /// fields by tag number, so source order has no effect on the wire.
        /// </summary>
        private GClientApp _client_app = null;
        [ProtoMember(5, IsRequired = false, Name = @"client_app", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public GClientApp client_app
        {
            get { return _client_app; }
            set { _client_app = value; }
        }
        /// <summary>
        /// The null initializer together with the DefaultValue attribute means that leaving product
        /// unassigned omits tag 3 entirely.
        /// </summary>
        private GProduct _product = null;
        [ProtoMember(3, IsRequired = false, Name = @"product", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public GProduct product
        {
            get { return _product; }
            set { _product = value; }
        }
        private GPlatform.Enum? _platform;
        [ProtoMember(4, IsRequired = false, Name = @"platform", DataFormat = DataFormat.TwosComplement)]
        public GPlatform.Enum platform
        {
            get { return _platform ?? default(GPlatform.Enum); }
            set { _platform = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool platformSpecified
        {
            get { return _platform != null; }
            // Setting true on an unset platform stores default(GPlatform.Enum), so tag 4 is sent
            // with that value. Setting false removes it.
            set { if (value == (_platform == null)) _platform = value ? this.platform : (GPlatform.Enum?)null; }
        }
        private bool ShouldSerializeplatform() => platformSpecified;
        private void Resetplatform() => platformSpecified = false;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

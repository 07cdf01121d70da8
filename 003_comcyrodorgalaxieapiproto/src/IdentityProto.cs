/*
 * Defines one message contract per login method, mapped onto Protocol Buffers through protobuf-net
 * attributes. Each class only holds data: it has a public parameterless constructor and private
 * backing fields behind get/set properties, and each ProtoMember tag fixes a property's number on
 * the wire. When reading, the serializer creates an instance and fills properties by tag; when
 * writing, it reads them back by tag. No member checks or changes a value. Every class also
 * implements IExtensible, so fields whose tags it does not declare are kept in a per-instance
 * store and written out again on reserialization instead of being lost.
 */
namespace com.cyrodor.galaxie.api.proto
{
    /// <summary>
    /// Name sets the message name protobuf-net reports for this contract, independent of the C#
    /// class name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GUserPassCreateLoginParameters")]
    public class GUserPassCreateLoginParameters : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net by default creates instances through this parameterless constructor before
        /// assigning members while reading, so it has to stay public and parameterless.
        /// </summary>
        public GUserPassCreateLoginParameters() {}
        
        /// <summary>
        /// Stays null until assigned, either by caller code or by the serializer when tag 1 is
        /// read.
        /// </summary>
        private string _username;
        /// <summary>
        /// Tag 1 is the field's identity on the wire, and renumbering it breaks exchange with peers
        /// using the old numbers. A string goes out as key byte 0x0A (tag 1, length-delimited),
        /// then the length, then UTF-8 bytes, so "ab" becomes 0A 02 61 62. IsRequired makes
        /// protobuf-net write the member even when it holds its type's default value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        private string _password;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        private string _email;
        /// <summary>
        /// Tag 3 gives key byte 0x1A; like the other two fields, it is written even when empty
        /// because IsRequired is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// Extensible.GetExtensionObject returns this instance's store for unknown fields. Through
        /// the ref argument it creates the store in extensionObject only when createIfMissing is
        /// true, so a message read with no unknown tags keeps the field null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Holds unknown-tag data for this instance alone; none of the properties read or write it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    /// <summary>
    /// Carries a single required string; nothing here checks its format or length.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPairingCodeLoginParameters")]
    public class GPairingCodeLoginParameters : global::ProtoBuf.IExtensible
    {
        public GPairingCodeLoginParameters() {}
        
        private string _pairing_code;
        /// <summary>
        /// As in every class here, the tag number belongs to this message alone, so tag 1 may mean
        /// different fields in different contracts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pairing_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pairing_code
        {
            get { return _pairing_code; }
            set { _pairing_code = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    /// <summary>
    /// Single-field contract; a reader sees only operator_id under tag 1, plus any extension data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPreAuthorizedLoginParameters")]
    public class GPreAuthorizedLoginParameters : global::ProtoBuf.IExtensible
    {
        public GPreAuthorizedLoginParameters() {}
        
        private string _operator_id;
        /// <summary>
        /// Tag 1 here, while GSecuredTokenLoginParameters puts a field with the same name at tag 2.
        /// Peers must match numbers per message, not by field name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id; }
            set { _operator_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSecuredTokenLoginParameters")]
    public class GSecuredTokenLoginParameters : global::ProtoBuf.IExtensible
    {
        public GSecuredTokenLoginParameters() {}
        
        /// <summary>
        /// Tag 1 holds the token and tag 2 holds the operator id. Swapping the numbers would make
        /// existing peers read each value into the other property.
        /// </summary>
        private string _token_value;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"token_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string token_value
        {
            get { return _token_value; }
            set { _token_value = value; }
        }
        private string _operator_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id; }
            set { _operator_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    /// <summary>
    /// Declares no fields at all. An instance serializes to zero bytes unless it holds extension
    /// data from an earlier read, so only the message's presence carries meaning.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GAnonymousLoginParameters")]
    public class GAnonymousLoginParameters : global::ProtoBuf.IExtensible
    {
        public GAnonymousLoginParameters() {}


        /// <summary>
        /// With no declared members, any field that arrives lands in the extension store through
        /// this method and is written back out unchanged.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSourceSessionLoginParameters")]
    public class GSourceSessionLoginParameters : global::ProtoBuf.IExtensible
    {
        public GSourceSessionLoginParameters() {}
        
        /// <summary>
        /// Required string at tag 1; its content is passed through as is.
        /// </summary>
        private string _device_session_token;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"device_session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_session_token
        {
            get { return _device_session_token; }
            set { _device_session_token = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    /// <summary>
    /// Three required strings, each written under its own tag even when empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GUniversalLoginOauthCodeLoginParameters")]
    public class GUniversalLoginOauthCodeLoginParameters : global::ProtoBuf.IExtensible
    {
        public GUniversalLoginOauthCodeLoginParameters() {}
        
        private string _client_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_id
        {
            get { return _client_id; }
            set { _client_id = value; }
        }
        private string _oauth_code;
        /// <summary>
        /// Tag 2 gives key byte 0x12; the value is stored exactly as received, with no decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"oauth_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string oauth_code
        {
            get { return _oauth_code; }
            set { _oauth_code = value; }
        }
        private string _redirect_uri;
        /// <summary>
        /// Tag 3 gives key byte 0x1A. The string is not parsed or checked as a URI anywhere in this
        /// class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"redirect_uri", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string redirect_uri
        {
            get { return _redirect_uri; }
            set { _redirect_uri = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    /// <summary>
    /// Like GAnonymousLoginParameters, it has no declared fields and serializes to nothing beyond
    /// any retained extension data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GUserDeviceLoginParameters")]
    public class GUserDeviceLoginParameters : global::ProtoBuf.IExtensible
    {
        public GUserDeviceLoginParameters() {}


        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GDonkeSessionLoginParameters")]
    public class GDonkeSessionLoginParameters : global::ProtoBuf.IExtensible
    {
        public GDonkeSessionLoginParameters() {}
        
        private string _session_token;
        /// <summary>
        /// Single required string at tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GOauthAccessTokenLoginParameters")]
    public class GOauthAccessTokenLoginParameters : global::ProtoBuf.IExtensible
    {
        public GOauthAccessTokenLoginParameters() {}
        
        private string _oauth_access_token;
        /// <summary>
        /// Tag 1 holds the access token here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"oauth_access_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string oauth_access_token
        {
            get { return _oauth_access_token; }
            set { _oauth_access_token = value; }
        }
        private string _client_id;
        /// <summary>
        /// Tag 2 here, while GUniversalLoginOauthCodeLoginParameters uses tag 1 for a member with
        /// the same name, so the two messages cannot be read as each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_id
        {
            get { return _client_id; }
            set { _client_id = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    /// <summary>
    /// Declares no fields; both its empty-message behavior and its extension handling match the
    /// other field-less contracts.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GFreeModeLoginParameters")]
    public class GFreeModeLoginParameters : global::ProtoBuf.IExtensible
    {
        public GFreeModeLoginParameters() {}


        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPinCodeLoginParameters")]
    public class GPinCodeLoginParameters : global::ProtoBuf.IExtensible
    {
        public GPinCodeLoginParameters() {}
        
        private string _pin_code;
        /// <summary>
        /// Kept as a string, so leading zeros survive the round trip. "0042" stays four characters,
        /// whereas an integer field would come back as 42.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pin_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pin_code
        {
            get { return _pin_code; }
            set { _pin_code = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GBusinessUsernamePasswordLoginParameters")]
    public class GBusinessUsernamePasswordLoginParameters : global::ProtoBuf.IExtensible
    {
        public GBusinessUsernamePasswordLoginParameters() {}
        
        private string _username;
        /// <summary>
        /// Same tags and types as the first two fields of GUserPassCreateLoginParameters, but it is
        /// a separate contract with no email field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        private string _password;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GUpgradeToUserPassLoginParameters")]
    public class GUpgradeToUserPassLoginParameters : global::ProtoBuf.IExtensible
    {
        public GUpgradeToUserPassLoginParameters() {}
        
        /// <summary>
        /// Tag 1 here carries an identity id; username and password each move down one number
        /// compared with GBusinessUsernamePasswordLoginParameters.
        /// </summary>
        private string _login_identity_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"login_identity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string login_identity_id
        {
            get { return _login_identity_id; }
            set { _login_identity_id = value; }
        }
        private string _username;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        private string _password;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        /// <summary>
        /// Defaults to false until the setter or the serializer assigns it.
        /// </summary>
        private bool _terms_and_conditions;
        /// <summary>
        /// Because IsRequired is set, false is still put on the wire as tag 4 varint 0, the bytes
        /// 20 00. A reader therefore sees an explicit false rather than an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"terms_and_conditions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool terms_and_conditions
        {
            get { return _terms_and_conditions; }
            set { _terms_and_conditions = value; }
        }

        /// <summary>
        /// Also keeps unknown tags, so fields added later by a peer survive a read and re-write
        /// through this class.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GUpgradeToFacebookLoginParameters")]
    public class GUpgradeToFacebookLoginParameters : global::ProtoBuf.IExtensible
    {
        public GUpgradeToFacebookLoginParameters() {}
        
        private string _login_identity_id;
        /// <summary>
        /// Same tag layout as GUpgradeToAppleLoginParameters; only the contract name differs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"login_identity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string login_identity_id
        {
            get { return _login_identity_id; }
            set { _login_identity_id = value; }
        }
        private string _access_token;
        /// <summary>
        /// Required string at tag 2, stored exactly as received.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"access_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string access_token
        {
            get { return _access_token; }
            set { _access_token = value; }
        }
        private bool _terms_and_conditions;
        /// <summary>
        /// At tag 3 the key byte is 0x18, so a false value is written as 18 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"terms_and_conditions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool terms_and_conditions
        {
            get { return _terms_and_conditions; }
            set { _terms_and_conditions = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GUpgradeToAppleLoginParameters")]
    public class GUpgradeToAppleLoginParameters : global::ProtoBuf.IExtensible
    {
        public GUpgradeToAppleLoginParameters() {}
        
        private string _login_identity_id;
        /// <summary>
        /// Tag 1 carries the identity id, mirroring the other upgrade contracts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"login_identity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string login_identity_id
        {
            get { return _login_identity_id; }
            set { _login_identity_id = value; }
        }
        private string _access_token;
        /// <summary>
        /// The access token at tag 2, passed through with no checks.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"access_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string access_token
        {
            get { return _access_token; }
            set { _access_token = value; }
        }
        private bool _terms_and_conditions;
        /// <summary>
        /// Required bool at tag 3, always present on the wire whatever its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"terms_and_conditions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool terms_and_conditions
        {
            get { return _terms_and_conditions; }
            set { _terms_and_conditions = value; }
        }

        /// <summary>
        /// The extension store is created lazily here, exactly as in every other contract in this
        /// namespace.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
}

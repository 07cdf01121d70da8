/*
 * Protocol Buffers message types for a login exchange, mapped through protobuf-net attributes.
 * Each property carries a field number and wire format, and the serializer reads and writes
 * through those properties, so the numbers, not the member order, define the binary layout.
 * Optional scalar fields sit in nullable or null-able backing fields, and a paired Specified
 * property, ShouldSerialize method and Reset method expose and control whether the field counts as
 * present. Repeated fields are read-only lists that the serializer fills in place. Each class
 * keeps an extension object so that fields it does not declare survive a read and write round
 * trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.cyrodor.galaxie.api.proto
{
    /// <summary>
    /// Login request message: four required identity fields, many optional scalar fields with
    /// presence tracking, repeated lists, and one optional nested message per login method. Field
    /// numbers 1 through 45 are all taken in this class, so a new member needs a number above 45.
    /// Changing an existing number breaks compatibility with data already encoded under it.
    /// </summary>
    [ProtoContract(Name="LoginRequest")]
    [Serializable]
    public class LoginRequest : IExtensible
    {
        /// <summary>
        /// Backing fields hold the raw state the properties expose; a null here means the field is
        /// absent and will not be written, except for the required members.
        /// </summary>
        private string _language_code;
        private GPlatform.Enum _platform;
        private GProduct _product = null;
        private string _device_id;
        /// <summary>
        /// Nullable so that "never set" is distinct from "set to false"; the public getter hides
        /// this by returning false for both.
        /// </summary>
        private bool? _get_profile_list;
        /// <summary>
        /// Read-only and created here, so the list is never null. Deserialization appends to it
        /// rather than replacing it.
        /// </summary>
        private readonly List<GDataOption.Enum> _data_option = new List<GDataOption.Enum>();
        private GApplicationStartSource.Enum? _application_start_source;
        private string _client_ip;
        private string _client_time;
        private string _previous_session_token;
        private GReferrer.Enum? _referrer;
        /// <summary>
        /// Login-method sub-messages start null and stay out of the encoded output until assigned.
        /// The class itself places no limit on how many of them are set at once.
        /// </summary>
        private GAccountIdLoginParameters _account_id_parameters = null;
        private GDeviceIdLoginParameters _device_id_parameters = null;
        private GAdobePassLoginParameters _adobe_parameters = null;
        private GFacebookLoginParameters _facebook_parameters = null;
        private GGuestLoginParameters _guest_parameters = null;
        private GInternalStoreLoginParameters _internal_store_parameters = null;
        private GSSOLoginParameters _sso_parameters = null;
        private GUserPassLoginParameters _user_pass_parameters = null;
        private GUserPassCreateLoginParameters _user_pass_create_parameters = null;
        private GSecuredTokenLoginParameters _secured_token_login_parameters = null;
        private bool? _needs_dev_access;
        private string _account_session_token;
        private GAnonymousLoginParameters _anonymous_login_parameters = null;
        private GSourceSessionLoginParameters _source_session_login_parameters = null;
        private string _mobile_network_name;
        private readonly List<GFeature.Enum> _supported_features = new List<GFeature.Enum>();
        private readonly List<GFeature> _features = new List<GFeature>();
        private string _forced_country_code;
        private GUniversalLoginOauthCodeLoginParameters _universal_login_oauth_code_login_parameters = null;
        private readonly List<string> _operating_mode = new List<string>();
        private GUserDeviceLoginParameters _user_device_login_parameters = null;
        private GClientApp _client_app = null;
        private GDonkeSessionLoginParameters _donke_session_login_parameters = null;
        private GOauthAccessTokenLoginParameters _oauth_access_token_login_parameters = null;
        private GPinCodeLoginParameters _pin_code_login_parameters = null;
        private GCountryCodeLoginParameters _country_code_login_parameters = null;
        private GBusinessUsernamePasswordLoginParameters _business_username_password_login_parameters = null;
        private GGuestModeLoginParameters _guest_mode_login_parameters = null;
        private GAppleLoginParameters _apple_parameters = null;
        private GAirfindLoginParameters _airfind_parameters = null;
        private GUpgradeToUserPassLoginParameters _upgrade_to_user_pass_parameters = null;
        private GUpgradeToFacebookLoginParameters _upgrade_to_facebook_parameters = null;
        private GUpgradeToAppleLoginParameters _upgrade_to_apple_parameters = null;
        private GExternalInfo _external_info = null;
        /// <summary>
        /// Lazily created store for unknown fields, managed only through the explicit IExtensible
        /// implementation at the end of the class.
        /// </summary>
        private IExtension extensionObject;
        
        public LoginRequest() {}
        
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds its default value,
        /// unlike the optional fields that are skipped when unset.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="language_code", DataFormat = DataFormat.Default)]
        public string language_code
        {
            get { return _language_code; }
            set { _language_code = value; }
        }

        /// <summary>
        /// TwosComplement encodes the enum's underlying integer as a plain varint. Changing the
        /// data format would change the bytes on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name="platform", DataFormat = DataFormat.TwosComplement)]
        public GPlatform.Enum platform
        {
            get { return _platform; }
            set { _platform = value; }
        }

        /// <summary>
        /// Field number 23 even though the property sits near the top. Only the number matters to
        /// the encoding, so moving the declaration is harmless, but renumbering is not.
        /// </summary>
        [ProtoMember(23, IsRequired = false, Name="product", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GProduct product
        {
            get { return _product; }
            set { _product = value; }
        }

        /// <summary>
        /// Required field with no null-coalescing getter, so an unassigned request returns null
        /// here, not an empty string.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name="device_id", DataFormat = DataFormat.Default)]
        public string device_id
        {
            get { return _device_id; }
            set { _device_id = value; }
        }

        /// <summary>
        /// Optional boolean: the getter reports false both when the field was never set and when it
        /// was explicitly set to false. Use get_profile_listSpecified to tell the two apart.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name="get_profile_list", DataFormat = DataFormat.Default)]
        public bool get_profile_list
        {
            get { return _get_profile_list ?? default(bool); }
            set { _get_profile_list = value; }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag from being written as its own XML element, and
        /// Browsable(false) hides it from property grids. The flag exists only to expose and toggle
        /// presence.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool get_profile_listSpecified
        {
            get { return _get_profile_list != null; }
            // Acts only when the requested state differs from the current one. Example: with the
            // backing field null, setting true passes the test (true == true) and stores the
            // getter's current value, false, so the field becomes present as false. Setting true
            // again fails the test (true == false) and leaves the stored value alone. Setting
            // false when a value is stored clears it back to null.
            set { if (value == (_get_profile_list == null)) _get_profile_list = value ? this.get_profile_list : (bool?)null; }
        }
        /// <summary>
        /// protobuf-net looks up ShouldSerialize methods by name even when they are private, and
        /// skips the field when this returns false. The name must stay exactly "ShouldSerialize"
        /// plus the property name.
        /// </summary>
        private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
        /// <summary>
        /// Reset method, found by name like ShouldSerialize. It returns the field to the absent
        /// state by clearing presence instead of writing a default value.
        /// </summary>
        private void Resetget_profile_list() { get_profile_listSpecified = false; }

        /// <summary>
        /// Repeated enum field with no setter. Callers add to or clear the returned list, and each
        /// element is encoded as a varint under field 5.
        /// </summary>
        [ProtoMember(5, Name="data_option", DataFormat = DataFormat.TwosComplement)]
        public List<GDataOption.Enum> data_option
        {
            get { return _data_option; }
        }

        /// <summary>
        /// Unlike the boolean fields, this optional enum falls back to UNSPECIFIED, not to the zero
        /// value, when absent.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name="application_start_source", DataFormat = DataFormat.TwosComplement)]
        public GApplicationStartSource.Enum application_start_source
        {
            // A stored UNSPECIFIED and an absent field read the same here; only
            // application_start_sourceSpecified distinguishes them.
            get { return _application_start_source ?? GApplicationStartSource.Enum.UNSPECIFIED; }
            set { _application_start_source = value; }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public bool application_start_sourceSpecified
        {
            get { return _application_start_source != null; }
            set { if (value == (_application_start_source == null)) _application_start_source = value ? this.application_start_source : (GApplicationStartSource.Enum?)null; }
        }
        private bool ShouldSerializeapplication_start_source() { return application_start_sourceSpecified; }
        private void Resetapplication_start_source() { application_start_sourceSpecified = false; }

        /// <summary>
        /// Optional string: the getter turns a missing value into an empty string, so callers never
        /// see null. Assigning null through the setter makes the field absent again.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name="client_ip", DataFormat = DataFormat.Default)]
        public string client_ip
        {
            get { return _client_ip ?? ""; }
            set { _client_ip = value; }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public bool client_ipSpecified
        {
            get { return _client_ip != null; }
            // Turning presence on while the field is null stores an empty string, the getter's
            // fallback, so the field is then written as an empty value.
            set { if (value == (_client_ip == null)) _client_ip = value ? this.client_ip : null; }
        }
        private bool ShouldSerializeclient_ip() { return client_ipSpecified; }
        private void Resetclient_ip() { client_ipSpecified = false; }

        /// <summary>
        /// Required string with no empty-string fallback, unlike the optional strings around it.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name="client_time", DataFormat = DataFormat.Default)]
        public string client_time
        {
            get { return _client_time; }
            set { _client_time = value; }
        }

        /// <summary>
        /// Field 24 is optional: when unset the getter returns an empty string and the field is not
        /// written.
        /// </summary>
        [ProtoMember(24, IsRequired = false, Name="previous_session_token", DataFormat = DataFormat.Default)]
        public string previous_session_token
        {
            get { return _previous_session_token ?? ""; }
            set { _previous_session_token = value; }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public bool previous_session_tokenSpecified
        {
            get { return _previous_session_token != null; }
            set { if (value == (_previous_session_token == null)) _previous_session_token = value ? this.previous_session_token : null; }
        }
        private bool ShouldSerializeprevious_session_token() { return previous_session_tokenSpecified; }
        private void Resetprevious_session_token() { previous_session_tokenSpecified = false; }

        /// <summary>
        /// Optional enum whose fallback is default(GReferrer.Enum), the value whose underlying
        /// integer is zero, whatever member that is.
        /// </summary>
        [ProtoMember(26, IsRequired = false, Name="referrer", DataFormat = DataFormat.TwosComplement)]
        public GReferrer.Enum referrer
        {
            get { return _referrer ?? default(GReferrer.Enum); }
            set { _referrer = value; }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public bool referrerSpecified
        {
            get { return _referrer != null; }
            // Same presence toggle as the other optional scalars. Turning it on while absent
            // stores the zero-valued enum member.
            set { if (value == (_referrer == null)) _referrer = value ? this.referrer : (GReferrer.Enum?)null; }
        }
        private bool ShouldSerializereferrer() { return referrerSpecified; }
        private void Resetreferrer() { referrerSpecified = false; }

        /// <summary>
        /// Optional nested message. DefaultValue(null) and the null initializer agree, and
        /// protobuf-net writes nothing for a null reference, so an unassigned sub-message adds no
        /// bytes.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name="account_id_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GAccountIdLoginParameters account_id_parameters
        {
            get { return _account_id_parameters; }
            set { _account_id_parameters = value; }
        }

        /// <summary>
        /// Field 18 is declared next to field 9. The gaps and jumps in numbering across these
        /// members follow the wire contract, not the declaration order.
        /// </summary>
        [ProtoMember(18, IsRequired = false, Name="device_id_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GDeviceIdLoginParameters device_id_parameters
        {
            get { return _device_id_parameters; }
            set { _device_id_parameters = value; }
        }

        [ProtoMember(10, IsRequired = false, Name="adobe_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GAdobePassLoginParameters adobe_parameters
        {
            get { return _adobe_parameters; }
            set { _adobe_parameters = value; }
        }

        [ProtoMember(11, IsRequired = false, Name="facebook_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GFacebookLoginParameters facebook_parameters
        {
            get { return _facebook_parameters; }
            set { _facebook_parameters = value; }
        }

        [ProtoMember(12, IsRequired = false, Name="guest_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GGuestLoginParameters guest_parameters
        {
            get { return _guest_parameters; }
            set { _guest_parameters = value; }
        }

        [ProtoMember(13, IsRequired = false, Name="internal_store_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GInternalStoreLoginParameters internal_store_parameters
        {
            get { return _internal_store_parameters; }
            set { _internal_store_parameters = value; }
        }

        [ProtoMember(14, IsRequired = false, Name="sso_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GSSOLoginParameters sso_parameters
        {
            get { return _sso_parameters; }
            set { _sso_parameters = value; }
        }

        [ProtoMember(15, IsRequired = false, Name="user_pass_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GUserPassLoginParameters user_pass_parameters
        {
            get { return _user_pass_parameters; }
            set { _user_pass_parameters = value; }
        }

        [ProtoMember(16, IsRequired = false, Name="user_pass_create_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GUserPassCreateLoginParameters user_pass_create_parameters
        {
            get { return _user_pass_create_parameters; }
            set { _user_pass_create_parameters = value; }
        }

        /// <summary>
        /// Same pattern as the other login parameter members: a null-initialized reference that is
        /// encoded as a length-delimited nested message only when assigned.
        /// </summary>
        [ProtoMember(20, IsRequired = false, Name="secured_token_login_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GSecuredTokenLoginParameters secured_token_login_parameters
        {
            get { return _secured_token_login_parameters; }
            set { _secured_token_login_parameters = value; }
        }

        [ProtoMember(22, IsRequired = false, Name="anonymous_login_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GAnonymousLoginParameters anonymous_login_parameters
        {
            get { return _anonymous_login_parameters; }
            set { _anonymous_login_parameters = value; }
        }

        [ProtoMember(28, IsRequired = false, Name="source_session_login_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GSourceSessionLoginParameters source_session_login_parameters
        {
            get { return _source_session_login_parameters; }
            set { _source_session_login_parameters = value; }
        }

        [ProtoMember(30, IsRequired = false, Name="universal_login_oauth_code_login_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GUniversalLoginOauthCodeLoginParameters universal_login_oauth_code_login_parameters
        {
            get { return _universal_login_oauth_code_login_parameters; }
            set { _universal_login_oauth_code_login_parameters = value; }
        }

        [ProtoMember(31, IsRequired = false, Name="user_device_login_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GUserDeviceLoginParameters user_device_login_parameters
        {
            get { return _user_device_login_parameters; }
            set { _user_device_login_parameters = value; }
        }

        /// <summary>
        /// Nested message under field 33. Like every sub-message property here, the setter stores
        /// the reference directly, so later changes to that object are seen at serialization time.
        /// </summary>
        [ProtoMember(33, IsRequired = false, Name="donke_session_login_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GDonkeSessionLoginParameters donke_session_login_parameters
        {
            get { return _donke_session_login_parameters; }
            set { _donke_session_login_parameters = value; }
        }

        [ProtoMember(35, IsRequired = false, Name="oauth_access_token_login_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GOauthAccessTokenLoginParameters oauth_access_token_login_parameters
        {
            get { return _oauth_access_token_login_parameters; }
            set { _oauth_access_token_login_parameters = value; }
        }

        [ProtoMember(36, IsRequired = false, Name="pin_code_login_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GPinCodeLoginParameters pin_code_login_parameters
        {
            get { return _pin_code_login_parameters; }
            set { _pin_code_login_parameters = value; }
        }

        [ProtoMember(37, IsRequired = false, Name="country_code_login_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GCountryCodeLoginParameters country_code_login_parameters
        {
            get { return _country_code_login_parameters; }
            set { _country_code_login_parameters = value; }
        }

        [ProtoMember(38, IsRequired = false, Name="business_username_password_login_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GBusinessUsernamePasswordLoginParameters business_username_password_login_parameters
        {
            get { return _business_username_password_login_parameters; }
            set { _business_username_password_login_parameters = value; }
        }

        [ProtoMember(39, IsRequired = false, Name="guest_mode_login_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GGuestModeLoginParameters guest_mode_login_parameters
        {
            get { return _guest_mode_login_parameters; }
            set { _guest_mode_login_parameters = value; }
        }

        [ProtoMember(40, IsRequired = false, Name="apple_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GAppleLoginParameters apple_parameters
        {
            get { return _apple_parameters; }
            set { _apple_parameters = value; }
        }

        [ProtoMember(41, IsRequired = false, Name="airfind_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GAirfindLoginParameters airfind_parameters
        {
            get { return _airfind_parameters; }
            set { _airfind_parameters = value; }
        }

        [ProtoMember(42, IsRequired = false, Name="upgrade_to_user_pass_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GUpgradeToUserPassLoginParameters upgrade_to_user_pass_parameters
        {
            get { return _upgrade_to_user_pass_parameters; }
            set { _upgrade_to_user_pass_parameters = value; }
        }

        [ProtoMember(43, IsRequired = false, Name="upgrade_to_facebook_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GUpgradeToFacebookLoginParameters upgrade_to_facebook_parameters
        {
            get { return _upgrade_to_facebook_parameters; }
            set { _upgrade_to_facebook_parameters = value; }
        }

        [ProtoMember(44, IsRequired = false, Name="upgrade_to_apple_parameters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GUpgradeToAppleLoginParameters upgrade_to_apple_parameters
        {
            get { return _upgrade_to_apple_parameters; }
            set { _upgrade_to_apple_parameters = value; }
        }

        /// <summary>
        /// Optional flag under field 17. It reads as false when absent; presence is tracked through
        /// needs_dev_accessSpecified.
        /// </summary>
        [ProtoMember(17, IsRequired = false, Name="needs_dev_access", DataFormat = DataFormat.Default)]
        public bool needs_dev_access
        {
            get { return _needs_dev_access ?? default(bool); }
            set { _needs_dev_access = value; }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public bool needs_dev_accessSpecified
        {
            get { return _needs_dev_access != null; }
            // Turning presence on for an absent flag stores false; turning it off clears the
            // backing field.
            set { if (value == (_needs_dev_access == null)) _needs_dev_access = value ? this.needs_dev_access : (bool?)null; }
        }
        private bool ShouldSerializeneeds_dev_access() { return needs_dev_accessSpecified; }
        private void Resetneeds_dev_access() { needs_dev_accessSpecified = false; }

        /// <summary>
        /// Optional string under field 19, using the same empty-string fallback and presence toggle
        /// as client_ip.
        /// </summary>
        [ProtoMember(19, IsRequired = false, Name="account_session_token", DataFormat = DataFormat.Default)]
        public string account_session_token
        {
            get { return _account_session_token ?? ""; }
            set { _account_session_token = value; }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public bool account_session_tokenSpecified
        {
            get { return _account_session_token != null; }
            set { if (value == (_account_session_token == null)) _account_session_token = value ? this.account_session_token : null; }
        }
        private bool ShouldSerializeaccount_session_token() { return account_session_tokenSpecified; }
        private void Resetaccount_session_token() { account_session_tokenSpecified = false; }

        /// <summary>
        /// Optional string under field 25. An absent value and an explicitly empty one read the
        /// same through this getter.
        /// </summary>
        [ProtoMember(25, IsRequired = false, Name="mobile_network_name", DataFormat = DataFormat.Default)]
        public string mobile_network_name
        {
            get { return _mobile_network_name ?? ""; }
            set { _mobile_network_name = value; }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public bool mobile_network_nameSpecified
        {
            get { return _mobile_network_name != null; }
            set { if (value == (_mobile_network_name == null)) _mobile_network_name = value ? this.mobile_network_name : null; }
        }
        private bool ShouldSerializemobile_network_name() { return mobile_network_nameSpecified; }
        private void Resetmobile_network_name() { mobile_network_nameSpecified = false; }

        /// <summary>
        /// Repeated enum values under field 21, encoded as varints like data_option. There is no
        /// setter, so reassigning the collection is not possible.
        /// </summary>
        [ProtoMember(21, Name="supported_features", DataFormat = DataFormat.TwosComplement)]
        public List<GFeature.Enum> supported_features
        {
            get { return _supported_features; }
        }

        /// <summary>
        /// Repeated nested messages under field 32, each written as its own length-delimited entry.
        /// This is a separate field from supported_features even though both involve GFeature.
        /// </summary>
        [ProtoMember(32, Name="features", DataFormat = DataFormat.Default)]
        public List<GFeature> features
        {
            get { return _features; }
        }

        /// <summary>
        /// Optional string under field 27; see forced_country_codeSpecified for presence, since the
        /// getter never returns null.
        /// </summary>
        [ProtoMember(27, IsRequired = false, Name="forced_country_code", DataFormat = DataFormat.Default)]
        public string forced_country_code
        {
            get { return _forced_country_code ?? ""; }
            set { _forced_country_code = value; }
        }
        
        [XmlIgnore]
        [Browsable(false)]
        public bool forced_country_codeSpecified
        {
            get { return _forced_country_code != null; }
            set { if (value == (_forced_country_code == null)) _forced_country_code = value ? this.forced_country_code : null; }
        }
        private bool ShouldSerializeforced_country_code() { return forced_country_codeSpecified; }
        private void Resetforced_country_code() { forced_country_codeSpecified = false; }

        /// <summary>
        /// Repeated strings under field 29, one entry per element. An empty list writes nothing.
        /// </summary>
        [ProtoMember(29, Name="operating_mode", DataFormat = DataFormat.Default)]
        public List<string> operating_mode
        {
            get { return _operating_mode; }
        }

        /// <summary>
        /// Optional nested message under field 34. Null means absent.
        /// </summary>
        [ProtoMember(34, IsRequired = false, Name="client_app", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GClientApp client_app
        {
            get { return _client_app; }
            set { _client_app = value; }
        }

        /// <summary>
        /// Field 45, the highest number in this class.
        /// </summary>
        [ProtoMember(45, IsRequired = false, Name="external_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GExternalInfo external_info
        {
            get { return _external_info; }
            set { _external_info = value; }
        }
        /// <summary>
        /// Explicit interface implementation, so callers must go through IExtensible. The helper
        /// creates the extension store on first use only when createIfMissing is true, otherwise it
        /// may return null. Unknown fields read from the wire are kept there and written back out
        /// on serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Response message with a single required session sub-message under field 1, plus an extension
    /// store for fields not declared here.
    /// </summary>
    [ProtoContract(Name="LoginResponse")]
    [Serializable]
    public class LoginResponse : IExtensible
    {
        private GSession _session;
        private IExtension extensionObject;
        
        public LoginResponse() {}
        
        /// <summary>
        /// Required nested message. A new response starts with session null, so callers must assign
        /// it before encoding.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="session", DataFormat = DataFormat.Default)]
        public GSession session
        {
            get { return _session; }
            set { _session = value; }
        }
        /// <summary>
        /// Same lazy extension-store access as in LoginRequest, kept per instance in
        /// extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Message with two required strings, field numbers 1 and 2. Neither getter substitutes an
    /// empty string, so unassigned values read as null.
    /// </summary>
    [ProtoContract(Name="GAdobeRefreshParameters")]
    [Serializable]
    public class GAdobeRefreshParameters : IExtensible
    {
        private string _short_media_token;
        private string _resource_id;
        private IExtension extensionObject;
        
        public GAdobeRefreshParameters() {}
        
        [ProtoMember(1, IsRequired = true, Name="short_media_token", DataFormat = DataFormat.Default)]
        public string short_media_token
        {
            get { return _short_media_token; }
            set { _short_media_token = value; }
        }

        /// <summary>
        /// Required field 2; IsRequired makes protobuf-net emit it even when empty.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name="resource_id", DataFormat = DataFormat.Default)]
        public string resource_id
        {
            get { return _resource_id; }
            set { _resource_id = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Message with a single required access_token string under field 1, with the same shape as
    /// GAppleRefreshParameters but a distinct message name.
    /// </summary>
    [ProtoContract(Name="GFacebookRefreshParameters")]
    [Serializable]
    public class GFacebookRefreshParameters : IExtensible
    {
        private string _access_token;
        private IExtension extensionObject;
        
        public GFacebookRefreshParameters() {}
        
        /// <summary>
        /// Required string with no fallback: reads as null until assigned.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="access_token", DataFormat = DataFormat.Default)]
        public string access_token
        {
            get { return _access_token; }
            set { _access_token = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Separate type from GFacebookRefreshParameters despite the identical layout. The
    /// ProtoContract name and CLR type keep the two distinct, so one cannot be passed where the
    /// other is expected.
    /// </summary>
    [ProtoContract(Name="GAppleRefreshParameters")]
    [Serializable]
    public class GAppleRefreshParameters : IExtensible
    {
        private string _access_token;
        private IExtension extensionObject;
        
        public GAppleRefreshParameters() {}
        
        /// <summary>
        /// Required field 1, written even when empty; like the other required strings, it has no
        /// Specified or ShouldSerialize companion.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="access_token", DataFormat = DataFormat.Default)]
        public string access_token
        {
            get { return _access_token; }
            set { _access_token = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

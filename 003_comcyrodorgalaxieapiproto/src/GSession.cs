/*
 * A protobuf-net message that describes a session: token and duration, subscription plan, account,
 * profile and trial details, feature lists, identity strings and analytics items. Its fields
 * serialize in three different ways. Required scalars are written on every serialize. Optional
 * nested messages are left out while null. Optional scalars and strings use a nullable or
 * null-able backing field, paired with a Specified property and ShouldSerialize/Reset methods that
 * protobuf-net calls to decide whether to write the field. Repeated fields are get-only lists that
 * deserialization fills in place, and unknown fields are kept in an extension object so they
 * survive a round trip.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.cyrodor.galaxie.api.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GSession")]
    public partial class GSession: global::ProtoBuf.IExtensible
    {
        public GSession() {}

        private string _token;
        /// <summary>
        /// Field numbers are the wire identity and do not follow declaration order. Any new field
        /// must take a number not used here; renumbering an existing one breaks compatibility.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        private int _duration_ms;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative duration costs ten bytes on the
        /// wire. An int of milliseconds tops out at 2,147,483,647 ms, about 24.8 days.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"duration_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int duration_ms
        {
            get { return _duration_ms; }
            set { _duration_ms = value; }
        }

        private GSubscriptionPlan.Enum _subscription_plan;
        /// <summary>
        /// The enum is written as its integer value through the same varint encoding as the int
        /// fields. Being required, it is written even when it holds the enum's default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"subscription_plan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GSubscriptionPlan.Enum subscription_plan
        {
            get { return _subscription_plan; }
            set { _subscription_plan = value; }
        }
        private GProfileList _profile_list = null;
        /// <summary>
        /// Null means absent. With IsRequired = false and DefaultValue(null), protobuf-net skips
        /// field 4 while it is null, and after a read it stays null unless the payload carried it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GProfileList profile_list
        {
            get { return _profile_list; }
            set { _profile_list = value; }
        }

        private int _num_of_next_song_allowed;
        /// <summary>
        /// Required, so 0 is written and read back as a real value. No separate flag tells 0 from
        /// not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"num_of_next_song_allowed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num_of_next_song_allowed
        {
            get { return _num_of_next_song_allowed; }
            set { _num_of_next_song_allowed = value; }
        }

        private bool _can_start_grace_period;
        /// <summary>
        /// Required bool, so false is always sent explicitly. Compare the optional bools below,
        /// which can be absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"can_start_grace_period", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool can_start_grace_period
        {
            get { return _can_start_grace_period; }
            set { _can_start_grace_period = value; }
        }
        private GTrialInfo _vip_trial_info = null;
        /// <summary>
        /// The two trial-info fields share the GTrialInfo type but use separate tags, 15 and 16, so
        /// each is set, cleared and null-checked on its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"vip_trial_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GTrialInfo vip_trial_info
        {
            get { return _vip_trial_info; }
            set { _vip_trial_info = value; }
        }

        private GTrialInfo _stingray_trial_info = null;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"stingray_trial_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GTrialInfo stingray_trial_info
        {
            get { return _stingray_trial_info; }
            set { _stingray_trial_info = value; }
        }

        private readonly List<GSessionFlag.Enum> _flag = new List<GSessionFlag.Enum>();
        /// <summary>
        /// A repeated enum with no setter. Callers add to or clear this list rather than replace
        /// it, and deserialization appends to whatever it already holds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<GSessionFlag.Enum> flag
        {
            get { return _flag; }
        }
        
        /// <summary>
        /// The nullable backing field is null when the value was not sent. The getter hides that by
        /// returning the enum's default, so check previous_subscription_planSpecified to tell a
        /// missing value from a real default.
        /// </summary>
        private GSubscriptionPlan.Enum? _previous_subscription_plan;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"previous_subscription_plan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GSubscriptionPlan.Enum previous_subscription_plan
        {
            get { return _previous_subscription_plan ?? default(GSubscriptionPlan.Enum); }
            set { _previous_subscription_plan = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool previous_subscription_planSpecified
        {
            get { return _previous_subscription_plan != null; }
            // Acts only when the request changes state. Setting true on an unset field stores the
            // getter's value, the enum default, so the field becomes present. Setting false on a
            // set field clears it back to null. Setting true when already set, or false when
            // unset, does nothing, so a stored value is never overwritten.
            set { if (value == (_previous_subscription_plan == null)) _previous_subscription_plan = value ? previous_subscription_plan : (GSubscriptionPlan.Enum?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by naming convention, which is why
        /// they are private and unused elsewhere in the class. Renaming the property without
        /// renaming both methods loses the conditional write.
        /// </summary>
        private bool ShouldSerializeprevious_subscription_plan() { return previous_subscription_planSpecified; }
        private void Resetprevious_subscription_plan() { previous_subscription_planSpecified = false; }
        
        private GResponseFlag.Enum? _response_flag;
        /// <summary>
        /// Uses the same present-or-absent pattern as previous_subscription_plan, under tag 12. The
        /// getter returns the enum default when nothing was received.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"response_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GResponseFlag.Enum response_flag
        {
            get { return _response_flag ?? default(GResponseFlag.Enum); }
            set { _response_flag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool response_flagSpecified
        {
            get { return _response_flag != null; }
            set { if (value == (_response_flag == null)) _response_flag = value ? response_flag : (GResponseFlag.Enum?)null; }
        }
        private bool ShouldSerializeresponse_flag() { return response_flagSpecified; }
        private void Resetresponse_flag() { response_flagSpecified = false; }
        
        private GAccount _account;
        /// <summary>
        /// This required nested message has no DefaultValue(null), unlike the optional message
        /// fields. Its presence is part of the contract for every serialized session.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GAccount account
        {
            get { return _account; }
            set { _account = value; }
        }
        private GProfileVersionId _permanent_user_profile_version_id = null;
        /// <summary>
        /// Optional message under tag 17. Null means not sent, and no Specified property exists for
        /// it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"permanent_user_profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GProfileVersionId permanent_user_profile_version_id
        {
            get { return _permanent_user_profile_version_id; }
            set { _permanent_user_profile_version_id = value; }
        }

        private GLoginType.Enum? _current_login_source;
        /// <summary>
        /// Nullable login-type enum. A getter result of the enum default does not show whether the
        /// field arrived; current_login_sourceSpecified does.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"current_login_source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GLoginType.Enum current_login_source
        {
            get { return _current_login_source ?? default(GLoginType.Enum); }
            set { _current_login_source = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool current_login_sourceSpecified
        {
            get { return _current_login_source != null; }
            set { if (value == (_current_login_source == null)) _current_login_source = value ? current_login_source : (GLoginType.Enum?)null; }
        }
        private bool ShouldSerializecurrent_login_source() { return current_login_sourceSpecified; }
        private void Resetcurrent_login_source() { current_login_sourceSpecified = false; }
        
        private long? _OBSOLETE_timestamp;
        /// <summary>
        /// Tag 5 follows the same nullable pattern. The getter returns 0 when absent, and the field
        /// is written only while OBSOLETE_timestampSpecified is true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"OBSOLETE_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long OBSOLETE_timestamp
        {
            get { return _OBSOLETE_timestamp ?? default(long); }
            set { _OBSOLETE_timestamp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool OBSOLETE_timestampSpecified
        {
            get { return _OBSOLETE_timestamp != null; }
            set { if (value == (_OBSOLETE_timestamp == null)) _OBSOLETE_timestamp = value ? OBSOLETE_timestamp : (long?)null; }
        }
        private bool ShouldSerializeOBSOLETE_timestamp() { return OBSOLETE_timestampSpecified; }
        private void ResetOBSOLETE_timestamp() { OBSOLETE_timestampSpecified = false; }
        
        private string _product_name;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"product_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string product_name
        {
            // The getter falls back to the empty string and never returns null. Assigning ""
            // counts as present and writes an empty string, while assigning null clears the field
            // so nothing is written.
            get { return _product_name ?? ""; }
            set { _product_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool product_nameSpecified
        {
            get { return _product_name != null; }
            // Setting true on an unset string stores the getter's fallback, so the field becomes
            // present with value "".
            set { if (value == (_product_name == null)) _product_name = value ? product_name : (string)null; }
        }
        private bool ShouldSerializeproduct_name() { return product_nameSpecified; }
        private void Resetproduct_name() { product_nameSpecified = false; }
        private GKaraokeParameter _karaoke_parameter = null;
        /// <summary>
        /// Optional message under tag 20. It is skipped on write while null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"karaoke_parameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GKaraokeParameter karaoke_parameter
        {
            get { return _karaoke_parameter; }
            set { _karaoke_parameter = value; }
        }

        private string _country_code;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string country_code
        {
            // Same string pattern as product_name. An empty result can mean either not sent or
            // sent as "", and country_codeSpecified tells which.
            get { return _country_code ?? ""; }
            set { _country_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool country_codeSpecified
        {
            get { return _country_code != null; }
            set { if (value == (_country_code == null)) _country_code = value ? country_code : (string)null; }
        }
        private bool ShouldSerializecountry_code() { return country_codeSpecified; }
        private void Resetcountry_code() { country_codeSpecified = false; }

        private readonly List<GFeatureInTest> _feature_in_test = new List<GFeatureInTest>();
        /// <summary>
        /// feature_in_test, features and ab_test_features are three separate repeated fields, under
        /// tags 22, 23 and 30. features and ab_test_features share the GFeature type but are never
        /// merged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, Name = @"feature_in_test", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GFeatureInTest> feature_in_test
        {
            get { return _feature_in_test; }
        }
        private readonly List<GFeature> _features = new List<GFeature>();
        [global::ProtoBuf.ProtoMember(23, Name = @"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GFeature> features
        {
            get { return _features; }
        }
        /// <summary>
        /// A false from the getter may mean the field was never sent. Check
        /// is_stingray_accountSpecified before treating false as a value the server sent.
        /// </summary>
        private bool? _is_stingray_account;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"is_stingray_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_stingray_account
        {
            get { return _is_stingray_account ?? default(bool); }
            set { _is_stingray_account = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_stingray_accountSpecified
        {
            get { return _is_stingray_account != null; }
            // Setting true on an unset field stores false, so the field becomes present and is
            // written with the value false.
            set { if (value == (_is_stingray_account == null)) _is_stingray_account = value ? is_stingray_account : (bool?)null; }
        }
        private bool ShouldSerializeis_stingray_account() { return is_stingray_accountSpecified; }
        private void Resetis_stingray_account() { is_stingray_accountSpecified = false; }
        
        private string _login_identity_id;
        /// <summary>
        /// login_identity_id, suid, account_identity_id and login_identity_type all use the
        /// optional-string pattern. Each getter returns "" when absent, so read the matching
        /// Specified property before treating "" as a value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"login_identity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string login_identity_id
        {
            get { return _login_identity_id ?? ""; }
            set { _login_identity_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool login_identity_idSpecified
        {
            get { return _login_identity_id != null; }
            set { if (value == (_login_identity_id == null)) _login_identity_id = value ? login_identity_id : (string)null; }
        }
        private bool ShouldSerializelogin_identity_id() { return login_identity_idSpecified; }
        private void Resetlogin_identity_id() { login_identity_idSpecified = false; }
        
        private string _suid;
        /// <summary>
        /// Tag 26 string, with the same null-to-empty getter and Specified pairing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"suid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string suid
        {
            get { return _suid ?? ""; }
            set { _suid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool suidSpecified
        {
            get { return _suid != null; }
            set { if (value == (_suid == null)) _suid = value ? suid : (string)null; }
        }
        private bool ShouldSerializesuid() { return suidSpecified; }
        private void Resetsuid() { suidSpecified = false; }
        
        private string _account_identity_id;
        /// <summary>
        /// Tag 27 string. Clearing account_identity_idSpecified sets the backing field to null so
        /// it is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"account_identity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string account_identity_id
        {
            get { return _account_identity_id ?? ""; }
            set { _account_identity_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool account_identity_idSpecified
        {
            get { return _account_identity_id != null; }
            set { if (value == (_account_identity_id == null)) _account_identity_id = value ? account_identity_id : (string)null; }
        }
        private bool ShouldSerializeaccount_identity_id() { return account_identity_idSpecified; }
        private void Resetaccount_identity_id() { account_identity_idSpecified = false; }
        
        private string _login_identity_type;
        /// <summary>
        /// Tag 28 string, under the same optional rules.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"login_identity_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string login_identity_type
        {
            get { return _login_identity_type ?? ""; }
            set { _login_identity_type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool login_identity_typeSpecified
        {
            get { return _login_identity_type != null; }
            set { if (value == (_login_identity_type == null)) _login_identity_type = value ? login_identity_type : (string)null; }
        }
        private bool ShouldSerializelogin_identity_type() { return login_identity_typeSpecified; }
        private void Resetlogin_identity_type() { login_identity_typeSpecified = false; }
        
        private readonly List<GAnalyticsDataItem> _session_analytics_data = new List<GAnalyticsDataItem>();
        /// <summary>
        /// Each entry is a nested GAnalyticsDataItem written under tag 29. The list is never null
        /// and is empty when the session carries no analytics.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, Name = @"session_analytics_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GAnalyticsDataItem> session_analytics_data
        {
            get { return _session_analytics_data; }
        }
        private readonly List<GFeature> _ab_test_features = new List<GFeature>();
        [global::ProtoBuf.ProtoMember(30, Name = @"ab_test_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GFeature> ab_test_features
        {
            get { return _ab_test_features; }
        }
        private GExternalInfo _external_info = null;
        /// <summary>
        /// Optional message under tag 31. Null means absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"external_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GExternalInfo external_info
        {
            get { return _external_info; }
            set { _external_info = value; }
        }

        private bool? _rovi_metadata_available;
        /// <summary>
        /// Tag 8 is declared last but follows the same nullable-bool pattern. The getter's false is
        /// ambiguous without rovi_metadata_availableSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"rovi_metadata_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool rovi_metadata_available
        {
            get { return _rovi_metadata_available ?? default(bool); }
            set { _rovi_metadata_available = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rovi_metadata_availableSpecified
        {
            get { return _rovi_metadata_available != null; }
            set { if (value == (_rovi_metadata_available == null)) _rovi_metadata_available = value ? rovi_metadata_available : (bool?)null; }
        }
        private bool ShouldSerializerovi_metadata_available() { return rovi_metadata_availableSpecified; }
        private void Resetrovi_metadata_available() { rovi_metadata_availableSpecified = false; }
        
        /// <summary>
        /// Stores fields with numbers this class does not declare. protobuf-net reads them into
        /// this object and writes them back, so re-serializing a session keeps them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

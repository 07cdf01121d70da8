#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.cyrodor.galaxie.api.proto
{

    /// <summary>
    /// Describes one client session. Every member is optional, so an empty instance is valid and
    /// serializes to nothing. Identity, device, subscription, timing and referral data sit side by
    /// side. `geo_location`, `client_app` and `external_info` are nested messages, and the rest are
    /// strings, enums or integers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSessionInfo")]
    public class GSessionInfo : global::ProtoBuf.IExtensible
    {
        public GSessionInfo() {}
        
        /// <summary>
        /// A null backing field means the field was never set or read; an empty string is a present
        /// value and is written to the wire.
        /// </summary>
        private string _loginIdentityId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loginIdentityId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string loginIdentityId
        {
            // Readers never see null: an absent value reads as "". Use `loginIdentityIdSpecified`
            // rather than comparing with "" to tell "absent" from "present but empty". Assigning
            // null through the setter makes the field absent again.
            get { return _loginIdentityId ?? ""; }
            set { _loginIdentityId = value; }
        }
        /// <summary>
        /// XmlSerializer treats a `{Name}Specified` property as the presence indicator for
        /// `{Name}`. `XmlIgnore` stops the flag itself from being emitted as an element, and
        /// `Browsable(false)` hides it from property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool loginIdentityIdSpecified
        {
          get { return _loginIdentityId != null; }
          // The setter only acts when the requested state differs from the current one. For
          // example, with the field absent, setting true evaluates `true == (null == null)`, so it
          // stores the getter's "" and the field becomes present and empty. Setting true again
          // leaves an existing value such as "abc" untouched. Setting false on "abc" stores null.
          set { if (value == (_loginIdentityId == null)) _loginIdentityId = value ? this.loginIdentityId : (string)null; }
        }
        /// <summary>
        /// protobuf-net finds `ShouldSerialize{Name}` and `Reset{Name}` by name, so these private
        /// methods tie the wire format to the `Specified` flag. Renaming the property without
        /// renaming them breaks that link.
        /// </summary>
        private bool ShouldSerializeloginIdentityId() => loginIdentityIdSpecified;
        private void ResetloginIdentityId() => loginIdentityIdSpecified = false;
      
        private string _loginIdentityType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loginIdentityType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string loginIdentityType
        {
            get { return _loginIdentityType ?? ""; }
            set { _loginIdentityType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool loginIdentityTypeSpecified
        {
          get { return _loginIdentityType != null; }
          set { if (value == (_loginIdentityType == null)) _loginIdentityType = value ? this.loginIdentityType : (string)null; }
        }
        private bool ShouldSerializeloginIdentityType() => loginIdentityTypeSpecified;
        private void ResetloginIdentityType() => loginIdentityTypeSpecified = false;
      
        /// <summary>
        /// Same presence pattern as above: null backing means absent, reads return "", and only a
        /// non-null value is written under field 3.
        /// </summary>
        private string _operatorId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"operatorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string operatorId
        {
            get { return _operatorId ?? ""; }
            set { _operatorId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool operatorIdSpecified
        {
          get { return _operatorId != null; }
          set { if (value == (_operatorId == null)) _operatorId = value ? this.operatorId : (string)null; }
        }
        private bool ShouldSerializeoperatorId() => operatorIdSpecified;
        private void ResetoperatorId() => operatorIdSpecified = false;
      
        private string _accountIdentityId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"accountIdentityId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string accountIdentityId
        {
            get { return _accountIdentityId ?? ""; }
            set { _accountIdentityId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool accountIdentityIdSpecified
        {
          get { return _accountIdentityId != null; }
          set { if (value == (_accountIdentityId == null)) _accountIdentityId = value ? this.accountIdentityId : (string)null; }
        }
        private bool ShouldSerializeaccountIdentityId() => accountIdentityIdSpecified;
        private void ResetaccountIdentityId() => accountIdentityIdSpecified = false;
      
        /// <summary>
        /// Despite the shared name, this is a plain optional string under field 5 and not the
        /// `GProfileId` message type declared below.
        /// </summary>
        private string _profile_id;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"profile_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string profile_id
        {
            get { return _profile_id ?? ""; }
            set { _profile_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool profile_idSpecified
        {
          get { return _profile_id != null; }
          set { if (value == (_profile_id == null)) _profile_id = value ? this.profile_id : (string)null; }
        }
        private bool ShouldSerializeprofile_id() => profile_idSpecified;
        private void Resetprofile_id() => profile_idSpecified = false;
      
        /// <summary>
        /// Declared before fields 6–8 but numbered 9. The wire identity comes from the number, so
        /// moving declarations is harmless while changing a number is not. A nested message has no
        /// `Specified` pair: null is the absent state, and `DefaultValue(null)` marks null as the
        /// value not to write.
        /// </summary>
        private GGeoLocation _geo_location = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"geo_location", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GGeoLocation geo_location
        {
            get { return _geo_location; }
            set { _geo_location = value; }
        }

        /// <summary>
        /// A nullable enum backing field gives the same absent/present distinction as the strings.
        /// Reads of an absent value return the enum's zero value, which is indistinguishable from
        /// an explicitly stored zero except through `subscription_planSpecified`.
        /// </summary>
        private GSubscriptionPlan.Enum? _subscription_plan;
        /// <summary>
        /// `TwosComplement` writes the enum's integer value as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"subscription_plan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GSubscriptionPlan.Enum subscription_plan
        {
            get { return _subscription_plan ?? default; }
            set { _subscription_plan = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool subscription_planSpecified
        {
          get { return _subscription_plan != null; }
          // Setting the flag to true on an absent field stores `default`, the enum's zero value,
          // and marks it present, so that zero will then be written to the wire.
          set { if (value == (_subscription_plan == null)) _subscription_plan = value ? this.subscription_plan : (GSubscriptionPlan.Enum?)null; }
        }
        private bool ShouldSerializesubscription_plan() => subscription_planSpecified;
        private void Resetsubscription_plan() => subscription_planSpecified = false;
      
        /// <summary>
        /// Same nullable-enum presence pattern as `subscription_plan`, under field 7.
        /// </summary>
        private GSubscriptionType.Enum? _subscription_type;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"subscription_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GSubscriptionType.Enum subscription_type
        {
            get { return _subscription_type ?? default; }
            set { _subscription_type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool subscription_typeSpecified
        {
          get { return _subscription_type != null; }
          set { if (value == (_subscription_type == null)) _subscription_type = value ? this.subscription_type : (GSubscriptionType.Enum?)null; }
        }
        private bool ShouldSerializesubscription_type() => subscription_typeSpecified;
        private void Resetsubscription_type() => subscription_typeSpecified = false;
      
        /// <summary>
        /// Same nullable-enum presence pattern, under field 8.
        /// </summary>
        private GPremiumTrialType.Enum? _trial_type;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"trial_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GPremiumTrialType.Enum trial_type
        {
            get { return _trial_type ?? default; }
            set { _trial_type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool trial_typeSpecified
        {
          get { return _trial_type != null; }
          set { if (value == (_trial_type == null)) _trial_type = value ? this.trial_type : (GPremiumTrialType.Enum?)null; }
        }
        private bool ShouldSerializetrial_type() => trial_typeSpecified;
        private void Resettrial_type() => trial_typeSpecified = false;
      
        /// <summary>
        /// Optional string under field 10, following the null-means-absent pattern.
        /// </summary>
        private string _device_id;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            get { return _device_id ?? ""; }
            set { _device_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
          get { return _device_id != null; }
          set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
        }
        private bool ShouldSerializedevice_id() => device_idSpecified;
        private void Resetdevice_id() => device_idSpecified = false;
      
        /// <summary>
        /// Optional nested message under field 11, with null meaning not present and no `Specified`
        /// flag.
        /// </summary>
        private GClientApp _client_app = null;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"client_app", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GClientApp client_app
        {
            get { return _client_app; }
            set { _client_app = value; }
        }

        /// <summary>
        /// Optional enum under field 12. An absent value reads as the enum's zero value.
        /// </summary>
        private GReferrer.Enum? _referrer;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"referrer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GReferrer.Enum referrer
        {
            get { return _referrer ?? default; }
            set { _referrer = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool referrerSpecified
        {
          get { return _referrer != null; }
          set { if (value == (_referrer == null)) _referrer = value ? this.referrer : (GReferrer.Enum?)null; }
        }
        private bool ShouldSerializereferrer() => referrerSpecified;
        private void Resetreferrer() => referrerSpecified = false;
      
        /// <summary>
        /// Signed seconds stored as `int?`, so a delta of 0 can be sent explicitly and still be
        /// told apart from "not sent". With `TwosComplement`, a negative delta such as -5 is
        /// written as a standard int32 varint, which takes ten bytes under protobuf's encoding
        /// rules.
        /// </summary>
        private int? _client_time_delta_in_sec;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"client_time_delta_in_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int client_time_delta_in_sec
        {
            get { return _client_time_delta_in_sec ?? default(int); }
            set { _client_time_delta_in_sec = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool client_time_delta_in_secSpecified
        {
          get { return _client_time_delta_in_sec != null; }
          set { if (value == (_client_time_delta_in_sec == null)) _client_time_delta_in_sec = value ? this.client_time_delta_in_sec : (int?)null; }
        }
        private bool ShouldSerializeclient_time_delta_in_sec() => client_time_delta_in_secSpecified;
        private void Resetclient_time_delta_in_sec() => client_time_delta_in_secSpecified = false;
      
        /// <summary>
        /// Milliseconds in a 64-bit value. An absent value reads as 0, so check
        /// `user_session_start_time_msSpecified` before treating 0 as a real timestamp.
        /// </summary>
        private long? _user_session_start_time_ms;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"user_session_start_time_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long user_session_start_time_ms
        {
            get { return _user_session_start_time_ms ?? default(long); }
            set { _user_session_start_time_ms = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_session_start_time_msSpecified
        {
          get { return _user_session_start_time_ms != null; }
          set { if (value == (_user_session_start_time_ms == null)) _user_session_start_time_ms = value ? this.user_session_start_time_ms : (long?)null; }
        }
        private bool ShouldSerializeuser_session_start_time_ms() => user_session_start_time_msSpecified;
        private void Resetuser_session_start_time_ms() => user_session_start_time_msSpecified = false;
      
        /// <summary>
        /// Optional string under field 15. It reads as "" when absent.
        /// </summary>
        private string _suid;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"suid", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
          set { if (value == (_suid == null)) _suid = value ? this.suid : (string)null; }
        }
        private bool ShouldSerializesuid() => suidSpecified;
        private void Resetsuid() => suidSpecified = false;
      
        /// <summary>
        /// Optional string under field 16, following the same presence pattern.
        /// </summary>
        private string _unique_user_session_id;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"unique_user_session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string unique_user_session_id
        {
            get { return _unique_user_session_id ?? ""; }
            set { _unique_user_session_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool unique_user_session_idSpecified
        {
          get { return _unique_user_session_id != null; }
          set { if (value == (_unique_user_session_id == null)) _unique_user_session_id = value ? this.unique_user_session_id : (string)null; }
        }
        private bool ShouldSerializeunique_user_session_id() => unique_user_session_idSpecified;
        private void Resetunique_user_session_id() => unique_user_session_idSpecified = false;
      
        /// <summary>
        /// Optional nested `GExternalInfo` under field 17, not written while null.
        /// </summary>
        private GExternalInfo _external_info = null;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"external_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GExternalInfo external_info
        {
            get { return _external_info; }
            set { _external_info = value; }
        }
        /// <summary>
        /// Holds fields found on the wire that this class does not declare. Keeping them here lets
        /// a message that was read and then written again carry those fields through unchanged. The
        /// slot stays null until protobuf-net asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through the `IExtensible` interface. The
        /// `Extensible` helper allocates the slot through the `ref` argument only when
        /// `createIfMissing` is true; otherwise it returns the current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Nested inside `GSessionInfo` under field 17. It carries two optional strings, each with the
    /// same null-means-absent handling, so an empty instance writes no fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GExternalInfo")]
    public class GExternalInfo : global::ProtoBuf.IExtensible
    {
        public GExternalInfo() {}
        
        /// <summary>
        /// Absent while null; reads return "".
        /// </summary>
        private string _group_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string group_id
        {
            get { return _group_id ?? ""; }
            set { _group_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool group_idSpecified
        {
          get { return _group_id != null; }
          set { if (value == (_group_id == null)) _group_id = value ? this.group_id : (string)null; }
        }
        private bool ShouldSerializegroup_id() => group_idSpecified;
        private void Resetgroup_id() => group_idSpecified = false;
      
        /// <summary>
        /// Absent while null; reads return "".
        /// </summary>
        private string _user_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_id
        {
            get { return _user_id ?? ""; }
            set { _user_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_idSpecified
        {
          get { return _user_id != null; }
          set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (string)null; }
        }
        private bool ShouldSerializeuser_id() => user_idSpecified;
        private void Resetuser_id() => user_idSpecified = false;
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Wraps a single required string identifier. It is used as the `profile_id` inside
    /// `GProfileVersionId`.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GProfileId")]
    public class GProfileId : global::ProtoBuf.IExtensible
    {
        public GProfileId() {}
        
        private string _id;
        /// <summary>
        /// `IsRequired = true` makes protobuf-net treat the field as always present, so there is no
        /// `Specified` flag and no null-to-"" substitution.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            // Unlike the optional strings, this returns the raw field. A fresh instance therefore
            // reads null until `id` is assigned or deserialized.
            get { return _id; }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a version identifier with the `GProfileId` it belongs to. Both members are required
    /// and neither has a default, so a new instance starts with both null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GProfileVersionId")]
    public class GProfileVersionId : global::ProtoBuf.IExtensible
    {
        public GProfileVersionId() {}
        
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// A required nested message. Callers must assign a `GProfileId` instance, because none is
        /// created by the constructor.
        /// </summary>
        private GProfileId _profile_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"profile_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GProfileId profile_id
        {
            get { return _profile_id; }
            set { _profile_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One user profile. The required version identifier is field 5, and the optional name,
    /// settings, favorites summary, login sources and `OBSOLETE_profile_id` follow. Only
    /// `profile_name` and `OBSOLETE_profile_id` carry `Specified` flags; the lists are empty by
    /// default and the nested messages are null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GProfile")]
    public class GProfile : global::ProtoBuf.IExtensible
    {
        public GProfile() {}
        
        /// <summary>
        /// Declared first but numbered 5. It is required and starts null, so it must be set before
        /// the profile is written.
        /// </summary>
        private GProfileVersionId _profile_version_id;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GProfileVersionId profile_version_id
        {
            get { return _profile_version_id; }
            set { _profile_version_id = value; }
        }
        private string _profile_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"profile_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string profile_name
        {
            get { return _profile_name ?? ""; }
            set { _profile_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool profile_nameSpecified
        {
          get { return _profile_name != null; }
          set { if (value == (_profile_name == null)) _profile_name = value ? this.profile_name : (string)null; }
        }
        private bool ShouldSerializeprofile_name() => profile_nameSpecified;
        private void Resetprofile_name() => profile_nameSpecified = false;
      
        /// <summary>
        /// The list is created once and never replaced, because the property has no setter.
        /// Deserialization and callers add to it in place, and an empty list writes nothing for
        /// field 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GKeyValue> _user_setting = new global::System.Collections.Generic.List<GKeyValue>();
        [global::ProtoBuf.ProtoMember(3, Name=@"user_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GKeyValue> user_setting
        {
            get { return _user_setting; }
        }
  
        private GFavoritesSummary _favorites_summary = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"favorites_summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GFavoritesSummary favorites_summary
        {
            get { return _favorites_summary; }
            set { _favorites_summary = value; }
        }
        /// <summary>
        /// Repeated enum values with no `IsPacked` setting, so each entry is written as its own
        /// field-6 varint. Order and duplicates are kept exactly as added.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GLoginType.Enum> _login_source = new global::System.Collections.Generic.List<GLoginType.Enum>();
        [global::ProtoBuf.ProtoMember(6, Name=@"login_source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GLoginType.Enum> login_source
        {
            get { return _login_source; }
        }

        /// <summary>
        /// Integer under field 1 that reads as 0 when absent. Presence is tracked separately by
        /// `OBSOLETE_profile_idSpecified`.
        /// </summary>
        private int? _OBSOLETE_profile_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"OBSOLETE_profile_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OBSOLETE_profile_id
        {
            get { return _OBSOLETE_profile_id ?? default(int); }
            set { _OBSOLETE_profile_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool OBSOLETE_profile_idSpecified
        {
          get { return _OBSOLETE_profile_id != null; }
          set { if (value == (_OBSOLETE_profile_id == null)) _OBSOLETE_profile_id = value ? this.OBSOLETE_profile_id : (int?)null; }
        }
        private bool ShouldSerializeOBSOLETE_profile_id() => OBSOLETE_profile_idSpecified;
        private void ResetOBSOLETE_profile_id() => OBSOLETE_profile_idSpecified = false;
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A set of profiles with a limit and an optional pointer to the current one. `profile` starts
    /// empty. `num_max_profile_allowed` is required, while `current_user_profile_version_id` may be
    /// null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GProfileList")]
    public class GProfileList : global::ProtoBuf.IExtensible
    {
        public GProfileList() {}
        
        /// <summary>
        /// Get-only and readonly like the other repeated fields. Items are appended, never swapped
        /// for a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GProfile> _profile = new global::System.Collections.Generic.List<GProfile>();
        [global::ProtoBuf.ProtoMember(1, Name=@"profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GProfile> profile
        {
            get { return _profile; }
        }
  
        /// <summary>
        /// Optional reference by version identifier to one profile, under field 4. Nothing here
        /// checks that it matches an entry in `profile`.
        /// </summary>
        private GProfileVersionId _current_user_profile_version_id = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"current_user_profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GProfileVersionId current_user_profile_version_id
        {
            get { return _current_user_profile_version_id; }
            set { _current_user_profile_version_id = value; }
        }
        /// <summary>
        /// A required plain `int` with no nullable backing, so it has no absent state. A new
        /// instance holds 0, and as a required member it is written even when 0.
        /// </summary>
        private int _num_max_profile_allowed;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"num_max_profile_allowed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num_max_profile_allowed
        {
            get { return _num_max_profile_allowed; }
            set { _num_max_profile_allowed = value; }
        }
        /// <summary>
        /// Optional integer under field 2 that reads as 0 when absent. Use
        /// `OBSOLETE_current_user_profile_idSpecified` to tell 0 from unset.
        /// </summary>
        private int? _OBSOLETE_current_user_profile_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OBSOLETE_current_user_profile_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OBSOLETE_current_user_profile_id
        {
            get { return _OBSOLETE_current_user_profile_id ?? default(int); }
            set { _OBSOLETE_current_user_profile_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool OBSOLETE_current_user_profile_idSpecified
        {
          get { return _OBSOLETE_current_user_profile_id != null; }
          set { if (value == (_OBSOLETE_current_user_profile_id == null)) _OBSOLETE_current_user_profile_id = value ? this.OBSOLETE_current_user_profile_id : (int?)null; }
        }
        private bool ShouldSerializeOBSOLETE_current_user_profile_id() => OBSOLETE_current_user_profile_idSpecified;
        private void ResetOBSOLETE_current_user_profile_id() => OBSOLETE_current_user_profile_idSpecified = false;
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One message entry made of a required id, title and duration, plus a list of MIME-type links.
    /// The required strings start null and must be assigned before writing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMessaging")]
    public class GMessaging : global::ProtoBuf.IExtensible
    {
        public GMessaging() {}
        
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _title;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// Required `int` that starts at 0, with no separate presence flag.
        /// </summary>
        private int _duration_sec;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"duration_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int duration_sec
        {
            get { return _duration_sec; }
            set { _duration_sec = value; }
        }
        /// <summary>
        /// Repeated nested messages under field 4. The list is empty by default and is filled in
        /// place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GMimeTypeLink> _mime_type_link = new global::System.Collections.Generic.List<GMimeTypeLink>();
        [global::ProtoBuf.ProtoMember(4, Name=@"mime_type_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GMimeTypeLink> mime_type_link
        {
            get { return _mime_type_link; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Envelope with one required `GError`. A fresh instance holds null until `error` is assigned
    /// or read from the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ErrorResponse")]
    public class ErrorResponse : global::ProtoBuf.IExtensible
    {
        public ErrorResponse() {}
        
        private GError _error;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GError error
        {
            get { return _error; }
            set { _error = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

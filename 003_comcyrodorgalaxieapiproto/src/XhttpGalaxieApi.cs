/*
 * Defines protobuf-net message contracts for session flags, an account with its subscription, and
 * trial-access details. Each message class implements IExtensible, so fields that arrive with
 * unknown tags are kept for round-tripping. Optional scalars and strings are held in nullable
 * backing fields, and a paired Specified property tells "absent" apart from "present with the
 * default value". Enum-only classes act as namespaces for a nested Enum whose numeric values are
 * what goes over the wire.
 */
namespace com.cyrodor.galaxie.api.proto {
    /// <summary>
    /// Has no ProtoMember fields of its own; it only scopes the nested Enum so other messages can
    /// refer to GSessionFlag.Enum.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSessionFlag")]
    public class GSessionFlag : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as null and is created lazily by protobuf-net when unknown fields must be stored.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
          /// <summary>
          /// Serialized by number (the Value), not by name, so renumbering or reusing a value
          /// changes how existing payloads decode.
          /// </summary>
          [global::ProtoBuf.ProtoContract(Name=@"Enum")]
            public enum Enum
            {
                    
              /// <summary>
              /// Zero is the value an unset enum field holds in .NET, so a flag that was never
              /// assigned reads as NO_OPERATOR.
              /// </summary>
              [global::ProtoBuf.ProtoEnum(Name=@"NO_OPERATOR", Value=0)]
              NO_OPERATOR = 0,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"CURRENT_ACCOUNT_UNLINKED", Value=1)]
              CURRENT_ACCOUNT_UNLINKED = 1,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"CURRENT_ACCOUNT_CHANGED", Value=2)]
              CURRENT_ACCOUNT_CHANGED = 2,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"SUBSCRIPTION_PLAN_CHANGED", Value=3)]
              SUBSCRIPTION_PLAN_CHANGED = 3,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"HAS_TEMPORARY_PROFILE", Value=4)]
              HAS_TEMPORARY_PROFILE = 4,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"AGREEMENTS_APPROVAL_REQUIRED", Value=5)]
              AGREEMENTS_APPROVAL_REQUIRED = 5,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"MAILING_LIST_SELECTION_REQUIRED", Value=6)]
              MAILING_LIST_SELECTION_REQUIRED = 6,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"PRODUCT_REGISTRATION_REQUIRED", Value=7)]
              PRODUCT_REGISTRATION_REQUIRED = 7,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"PRE_AUTHORISATION_AVAILABLE", Value=8)]
              PRE_AUTHORISATION_AVAILABLE = 8,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"HAS_EXCLUSIVITY_AVAILABLE", Value=9)]
              HAS_EXCLUSIVITY_AVAILABLE = 9,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"LEGACY_STORE_MERGE_REQUEST_REQUIRED", Value=10)]
              LEGACY_STORE_MERGE_REQUEST_REQUIRED = 10,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"REDEEM_PROMOTION_CODE_SUGGESTED", Value=11)]
              REDEEM_PROMOTION_CODE_SUGGESTED = 11,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"SELECT_FILE_FORMAT_REQUIRED", Value=12)]
              SELECT_FILE_FORMAT_REQUIRED = 12,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"HAS_FREE_BANDWIDTH_PLAN", Value=13)]
              HAS_FREE_BANDWIDTH_PLAN = 13,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"HAS_VALID_CYRODOR_EMAIL", Value=14)]
              HAS_VALID_CYRODOR_EMAIL = 14
            }
        
        public GSessionFlag() {}
        
        /// <summary>
        /// Explicit interface implementation; with createIfMissing false it can return null when no
        /// unknown fields were read, otherwise it allocates the store into extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
    /// <summary>
    /// Carries field tags 1 to 3; tag 2 is marked required, while tags 1 and 3 are emitted only
    /// when their Specified flag is true.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GAccount")]
    public class GAccount : global::ProtoBuf.IExtensible
    {
        public GAccount() {}
        
        /// <summary>
        /// Null means "not present on the wire"; the public getter hides this by returning an empty
        /// string.
        /// </summary>
        private string _operator_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id ?? ""; }
            set { _operator_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool operator_idSpecified
        {
            // This is the only way to tell an absent operator_id from one explicitly set to "",
            // because the getter returns "" in both cases.
            get { return _operator_id != null; }
            set {
                // Acts only when the request differs from the current state. Example: with
                // _operator_id null, setting true stores operator_id's current result "", making
                // the field present; setting true again does nothing; setting false stores null.
                if(value == (_operator_id == null))
                    _operator_id = value ? this.operator_id : (string)null;
            }
        }
        /// <summary>
        /// protobuf-net checks methods named ShouldSerialize plus the member name, so a null field
        /// is skipped on write; this relies on the exact name matching the property.
        /// </summary>
        private bool ShouldSerializeoperator_id() { return operator_idSpecified; }
        /// <summary>
        /// Found by the same naming rule as ShouldSerialize; clearing Specified returns the field
        /// to absent instead of setting it to "".
        /// </summary>
        private void Resetoperator_id() { operator_idSpecified = false; }
      
        /// <summary>
        /// Has no default and no null coalescing, so reading it before it is assigned or
        /// deserialized gives null.
        /// </summary>
        private GSubscription _subscription;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"subscription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GSubscription subscription
        {
            get { return _subscription; }
            set { _subscription = value; }
        }
        private string _email_address;
        /// <summary>
        /// Optional in the same way as operator_id: it is written only when the backing field is
        /// non-null, and it reads as "" when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"email_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string email_address
        {
            get { return _email_address ?? ""; }
            set { _email_address = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool email_addressSpecified
        {
            get { return _email_address != null; }
            set {
                if(value == (_email_address == null))
                    _email_address = value ? this.email_address : (string)null;
            }
        }
        private bool ShouldSerializeemail_address() { return email_addressSpecified; }
        private void Resetemail_address() { email_addressSpecified = false; }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Tags 1, 2 and 4 are required enums; tags 3 and 5 are optional and follow the
    /// nullable-plus-Specified pattern.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSubscription")]
    public class GSubscription : global::ProtoBuf.IExtensible
    {
        public GSubscription() {}
        
        private GSubscriptionType.Enum _type;
        /// <summary>
        /// TwosComplement writes the enum's integer value as a plain varint; a negative value would
        /// take ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GSubscriptionType.Enum type
        {
            get { return _type; }
            set { _type = value; }
        }
        private GSubscriptionPlan.Enum _plan;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"plan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GSubscriptionPlan.Enum plan
        {
            get { return _plan; }
            set { _plan = value; }
        }
        /// <summary>
        /// Nullable, so a sent value of 0 minutes stays different from "not sent".
        /// </summary>
        private int? _remaining_minutes;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remaining_minutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remaining_minutes
        {
            // Returns 0 when absent; callers that must tell 0 from missing should check
            // remaining_minutesSpecified.
            get { return _remaining_minutes ?? default(int); }
            set { _remaining_minutes = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool remaining_minutesSpecified
        {
            get { return _remaining_minutes != null; }
            set {
                // Setting true on an absent value stores 0 (the getter's fallback), so the field
                // is then written as an explicit 0.
                if(value == (_remaining_minutes == null))
                    _remaining_minutes = value ? this.remaining_minutes : (int?)null;
            }
        }
        private bool ShouldSerializeremaining_minutes() { return remaining_minutesSpecified; }
        private void Resetremaining_minutes() { remaining_minutesSpecified = false; }
      
        /// <summary>
        /// Required, but as a value type it is never null; if never assigned it is written as enum
        /// value 0.
        /// </summary>
        private GPremiumTrialType.Enum _trial_type;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"trial_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GPremiumTrialType.Enum trial_type
        {
            get { return _trial_type; }
            set { _trial_type = value; }
        }
        /// <summary>
        /// Three-state: null is absent, and true or false is present, so an explicit false is still
        /// serialized.
        /// </summary>
        private bool? _infinite;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"infinite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool infinite
        {
            // Reads as false both when absent and when false was received; infiniteSpecified tells
            // the two apart.
            get { return _infinite ?? default(bool); }
            set { _infinite = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool infiniteSpecified
        {
            get { return _infinite != null; }
            set {
                // Setting true while absent stores false, so the message then carries an explicit
                // false, not nothing.
                if(value == (_infinite == null))
                    _infinite = value ? this.infinite : (bool?)null;
            }
        }
        private bool ShouldSerializeinfinite() { return infiniteSpecified; }
        private void Resetinfinite() { infiniteSpecified = false; }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Like GSessionFlag, it only scopes a nested Enum that GTrialInfo uses for its first field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GTrialAccessStatus")]
    public class GTrialAccessStatus : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        
          [global::ProtoBuf.ProtoContract(Name=@"Enum")]
            public enum Enum
            {
                    
              /// <summary>
              /// Zero, and so the value that an unassigned trial_access_status reads as.
              /// </summary>
              [global::ProtoBuf.ProtoEnum(Name=@"HAS_ACCESS", Value=0)]
              HAS_ACCESS = 0,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"INCOMPATIBLE_SUBSCRIPTION_PLAN", Value=1)]
              INCOMPATIBLE_SUBSCRIPTION_PLAN = 1,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"NOT_OFFERED_BY_OPERATOR", Value=2)]
              NOT_OFFERED_BY_OPERATOR = 2,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"HAS_STARTED", Value=3)]
              HAS_STARTED = 3,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"HAS_ENDED", Value=4)]
              HAS_ENDED = 4,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"HAS_BEEN_CANCELED_BY_USER", Value=5)]
              HAS_BEEN_CANCELED_BY_USER = 5,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"HAS_BEEN_USED_IN_PREVIOUS_SUBSCRIPTION", Value=6)]
              HAS_BEEN_USED_IN_PREVIOUS_SUBSCRIPTION = 6
            }
        
        public GTrialAccessStatus() {}
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    /// <summary>
    /// Pairs a required access status and a required duration with optional start and end dates.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GTrialInfo")]
    public class GTrialInfo : global::ProtoBuf.IExtensible
    {
        public GTrialInfo() {}
        
        /// <summary>
        /// Required enum; as a value type it defaults to HAS_ACCESS when never assigned.
        /// </summary>
        private GTrialAccessStatus.Enum _trial_access_status;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"trial_access_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GTrialAccessStatus.Enum trial_access_status
        {
            get { return _trial_access_status; }
            set { _trial_access_status = value; }
        }
        /// <summary>
        /// Reference type with no fallback; it stays null until it is assigned or read from a
        /// message.
        /// </summary>
        private GDuration _duration;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GDuration duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
        /// <summary>
        /// Kept as free text; nothing here parses or checks the date format, so its contents pass
        /// through unchanged.
        /// </summary>
        private string _start_date;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string start_date
        {
            get { return _start_date ?? ""; }
            set { _start_date = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_dateSpecified
        {
            get { return _start_date != null; }
            set {
                if(value == (_start_date == null))
                    _start_date = value ? this.start_date : (string)null;
            }
        }
        private bool ShouldSerializestart_date() { return start_dateSpecified; }
        private void Resetstart_date() { start_dateSpecified = false; }
      
        /// <summary>
        /// Optional in the same way as start_date; an absent end date reads as "" and
        /// end_dateSpecified is false.
        /// </summary>
        private string _end_date;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string end_date
        {
            get { return _end_date ?? ""; }
            set { _end_date = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_dateSpecified
        {
            get { return _end_date != null; }
            set {
                if(value == (_end_date == null))
                    _end_date = value ? this.end_date : (string)null;
            }
        }
        private bool ShouldSerializeend_date() { return end_dateSpecified; }
        private void Resetend_date() { end_dateSpecified = false; }
      
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields with tags that this contract does not declare, so re-serializing a received
        /// message writes them back out.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

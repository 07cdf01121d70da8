/*
 * Declares protobuf-net message contracts for store product listings, payment and introductory
 * pricing, account linking with several kinds of login parameters, grace periods,
 * communication-preference URLs, marketing preferences and concert channel requests. Each class
 * only holds data: protobuf-net reads and writes its properties by the tag numbers in the
 * ProtoMember attributes, not by member order or name. Most requests carry a session_token at tag
 * 1, and several responses return a GSession at tag 1. Optional scalars keep a nullable backing
 * field, so an unset value can be told apart from one explicitly set to its default. Repeated
 * fields are read-only lists that the serializer fills in place, and each class keeps an extension
 * object so unknown fields survive a read and write round trip.
 */
namespace com.cyrodor.galaxie.api.proto {
    /// <summary>
    /// Response that lists products in two separate repeated fields: tag 1 for purchase products
    /// and tag 2 for subscription products. Both lists exist from construction, so a reply that
    /// carries neither decodes to two empty lists, not null.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetStoreAvailableProductsResponse")]
    [global::System.Serializable]
    public class GetStoreAvailableProductsResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net appends decoded items to this
        /// same instance. Callers fill it with Add rather than assigning a new list, and an empty
        /// list writes nothing for tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AvailableProduct> _purchase_product = new System.Collections.Generic.List<AvailableProduct>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"purchase_product", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AvailableProduct> purchase_product {
            get { return _purchase_product; }
        }
  
        /// <summary>
        /// Same pattern as the purchase list but under tag 2, so a product placed in the wrong list
        /// is still encoded, only under the other tag.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AvailableProduct> _subscription_product = new System.Collections.Generic.List<AvailableProduct>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"subscription_product", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AvailableProduct> subscription_product {
            get { return _subscription_product; }
        }
  
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject, and only when createIfMissing is true.
        /// It stores fields whose tags this class does not declare, so they are written back out
        /// unchanged when the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request that pairs the caller's session token with a GStore value. Both fields are marked
    /// required, so protobuf-net writes store even when it holds the enum's zero value.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetStoreAvailableProductsWithTrialsRequest")]
    [global::System.Serializable]
    public class GetStoreAvailableProductsWithTrialsRequest : global::ProtoBuf.IExtensible {
        private string _session_token;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token {
            get { return _session_token; }
            set { _session_token = value; }
        }
        private GStore.Enum _store;
        /// <summary>
        /// TwosComplement encodes the enum's numeric value as a plain varint, the same as a proto
        /// int32 field.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"store", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GStore.Enum store {
            get { return _store; }
            set { _store = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Price of a product in one currency, with an optional nested introductory offer at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GPaymentInfo")]
    [global::System.Serializable]
    public class GPaymentInfo : global::ProtoBuf.IExtensible {
        private string _currency;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string currency {
            get { return _currency; }
            set { _currency = value; }
        }

        private float _price;
        /// <summary>
        /// FixedSize writes the float as a 4-byte IEEE value, not a varint. A price such as 4.99 is
        /// held as the nearest float, so comparing decoded prices for exact equality can fail.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float price {
            get { return _price; }
            set { _price = value; }
        }

        /// <summary>
        /// A null reference means no introductory offer, and tag 3 is left out when writing; a
        /// decoded message without tag 3 leaves it null.
        /// </summary>
        private GIntroPriceInfo _intro_price_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"intro_price_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GIntroPriceInfo intro_price_info {
            get { return _intro_price_info; }
            set { _intro_price_info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Introductory price terms: a fixed-size float price, a duration given as an integer amount
    /// with a GTimeUnit value, and an optional cycle count.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GIntroPriceInfo")]
    [global::System.Serializable]
    public class GIntroPriceInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor when decoding.
        /// Fields start at their C# defaults, and the cycle count starts unset.
        /// </summary>
        public GIntroPriceInfo() {}

        private float _intro_price;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"intro_price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float intro_price {
            get { return _intro_price; }
            set { _intro_price = value; }
        }

        /// <summary>
        /// As a TwosComplement varint, a negative amount such as -1 takes ten bytes on the wire,
        /// while small positive amounts take one.
        /// </summary>
        private int _duration_amount;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"duration_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int duration_amount {
            get { return _duration_amount; }
            set { _duration_amount = value; }
        }

        private GTimeUnit.Enum _duration_unit;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"duration_unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GTimeUnit.Enum duration_unit {
            get { return _duration_unit; }
            set { _duration_unit = value; }
        }

        /// <summary>
        /// Null means tag 4 was absent. The getter then reports 1, so an unset field and an
        /// explicit 1 read the same; only intro_price_cyclesSpecified tells them apart.
        /// </summary>
        private int? _intro_price_cycles;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"intro_price_cycles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int intro_price_cycles {
            get { return _intro_price_cycles ?? 1; }
            set { _intro_price_cycles = value; }
        }
        /// <summary>
        /// Presence flag for the cycle count. It is left out of XML serialization and hidden from
        /// property grids, so it exists only for code and for protobuf-net.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool intro_price_cyclesSpecified {
            get { return _intro_price_cycles != null; }
            // The setter acts only when the flag changes state. Setting true on an unset field
            // stores the getter's fallback, so the field becomes 1; setting false on a set field
            // clears it to null. Setting true on a field that is already set keeps its current
            // value.
            set { if (value == (_intro_price_cycles == null)) _intro_price_cycles = value ? this.intro_price_cycles : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by naming convention, so writing
        /// skips tag 4 while the field is unset, and a reset returns it to unset. Renaming the
        /// property without renaming these methods breaks that link.
        /// </summary>
        private bool ShouldSerializeintro_price_cycles() { return intro_price_cyclesSpecified; }
        private void Resetintro_price_cycles() { intro_price_cyclesSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two required identifier strings plus an optional vendor_id at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GAppsflyerParameters")]
    [global::System.Serializable]
    public class GAppsflyerParameters : global::ProtoBuf.IExtensible {
        private string _appsflyer_id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"appsflyer_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string appsflyer_id {
            get { return _appsflyer_id; }
            set { _appsflyer_id = value; }
        }

        private string _advertising_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"advertising_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string advertising_id {
            get { return _advertising_id; }
            set { _advertising_id = value; }
        }

        private string _vendor_id;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"vendor_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string vendor_id {
            // An unset vendor_id reads as an empty string, so callers that need to know whether it
            // was sent check vendor_idSpecified instead of testing the value.
            get { return _vendor_id ?? ""; }
            set { _vendor_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool vendor_idSpecified {
            get { return _vendor_id != null; }
            // Setting vendor_idSpecified true on an unset field stores the empty string returned
            // by the getter, so tag 3 is then written with zero length rather than omitted.
            set { if (value == (_vendor_id == null)) _vendor_id = value ? this.vendor_id : null; }
        }
        private bool ShouldSerializevendor_id() { return vendor_idSpecified; }
        private void Resetvendor_id() { vendor_idSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Login parameters that pair a watermark string with an operator id, both marked required.
    /// LinkAccountRequest carries this message at tag 7.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GWatermarkLoginParameters")]
    [global::System.Serializable]
    public class GWatermarkLoginParameters : global::ProtoBuf.IExtensible {
        private string _watermark;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"watermark", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string watermark {
            get { return _watermark; }
            set { _watermark = value; }
        }

        private string _operator_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string operator_id {
            get { return _operator_id; }
            set { _operator_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Links an external account to the current session.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"LinkAccountRequest")]
    [global::System.Serializable]
    public class LinkAccountRequest : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Besides the session token, this request takes data options, two optional flags, a
        /// features list and up to nine optional login parameter messages.
        /// </summary>
        private string _session_token;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token {
            get { return _session_token; }
            set { _session_token = value; }
        }

        /// <summary>
        /// data_option is not marked IsPacked, so each entry is written as its own tag-2 varint; an
        /// empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new System.Collections.Generic.List<GDataOption.Enum>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
            get { return _data_option; }
        }

        /// <summary>
        /// An unset flag reads as false, so only get_profile_listSpecified shows whether the caller
        /// sent an explicit false.
        /// </summary>
        private bool? _get_profile_list;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool get_profile_list {
            get { return _get_profile_list ?? default(bool); }
            set { _get_profile_list = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool get_profile_listSpecified {
            get { return _get_profile_list != null; }
            // Setting get_profile_listSpecified true on an unset field stores false, which is the
            // getter's fallback, so tag 3 is then written with the value false.
            set { if (value == (_get_profile_list == null)) _get_profile_list = value ? this.get_profile_list : (bool?)null; }
        }
        private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
        private void Resetget_profile_list() { get_profile_listSpecified = false; }

        /// <summary>
        /// Same pattern as get_profile_list, but at tag 4. For example, assigning needs_dev_access
        /// = false marks the field as set, so tag 4 is written even though the value equals the
        /// default.
        /// </summary>
        private bool? _needs_dev_access;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"needs_dev_access", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool needs_dev_access {
            get { return _needs_dev_access ?? default(bool); }
            set { _needs_dev_access = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool needs_dev_accessSpecified {
            get { return _needs_dev_access != null; }
            set { if (value == (_needs_dev_access == null)) _needs_dev_access = value ? this.needs_dev_access : (bool?)null; }
        }
        /// <summary>
        /// These methods let protobuf-net skip tag 4 when the field is unset and clear it through
        /// Reset.
        /// </summary>
        private bool ShouldSerializeneeds_dev_access() { return needs_dev_accessSpecified; }
        private void Resetneeds_dev_access() { needs_dev_accessSpecified = false; }
  
        /// <summary>
        /// Declared here but carrying tag 11. On the wire only the tag number identifies the field,
        /// so moving this property leaves the encoding unchanged, while changing 11 does not.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GFeature> _features = new System.Collections.Generic.List<GFeature>();
        [global::ProtoBuf.ProtoMemberAttribute(11, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GFeature> features {
            get { return _features; }
        }
  
        /// <summary>
        /// Tags 5 to 10, 12 and 13 each hold one kind of login parameters as an optional nested
        /// message, and any that is null is left out of the message. Nothing in this class limits
        /// how many of them are set at once.
        /// </summary>
        private GSSOLoginParameters _sso_parameters = null;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"sso_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GSSOLoginParameters sso_parameters {
            get { return _sso_parameters; }
            set { _sso_parameters = value; }
        }

        private GAdobePassLoginParameters _adobe_parameters = null;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"adobe_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GAdobePassLoginParameters adobe_parameters {
            get { return _adobe_parameters; }
            set { _adobe_parameters = value; }
        }

        /// <summary>
        /// The nested GWatermarkLoginParameters has both of its strings marked required.
        /// </summary>
        private GWatermarkLoginParameters _watermark_parameters = null;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"watermark_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GWatermarkLoginParameters watermark_parameters {
            get { return _watermark_parameters; }
            set { _watermark_parameters = value; }
        }

        private GPairingCodeLoginParameters _pairing_code_login_parameters = null;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"pairing_code_login_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GPairingCodeLoginParameters pairing_code_login_parameters {
            get { return _pairing_code_login_parameters; }
            set { _pairing_code_login_parameters = value; }
        }

        private GPreAuthorizedLoginParameters _pre_authorized_login_parameters = null;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"pre_authorized_login_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GPreAuthorizedLoginParameters pre_authorized_login_parameters {
            get { return _pre_authorized_login_parameters; }
            set { _pre_authorized_login_parameters = value; }
        }

        private GSecuredTokenLoginParameters _secured_token_login_parameters = null;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"secured_token_login_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GSecuredTokenLoginParameters secured_token_login_parameters {
            get { return _secured_token_login_parameters; }
            set { _secured_token_login_parameters = value; }
        }

        private GFreeModeLoginParameters _free_mode_login_parameters = null;
        /// <summary>
        /// Tag 12 comes after tag 10 because tag 11 is already used by features.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"free_mode_login_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GFreeModeLoginParameters free_mode_login_parameters {
            get { return _free_mode_login_parameters; }
            set { _free_mode_login_parameters = value; }
        }

        private GPinCodeLoginParameters _pin_code_login_parameters = null;
        /// <summary>
        /// Tag 13 is the highest tag in this request. A new field needs a tag number not used by
        /// any property in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"pin_code_login_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GPinCodeLoginParameters pin_code_login_parameters {
            get { return _pin_code_login_parameters; }
            set { _pin_code_login_parameters = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Result from linking an external account to an existing session.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"LinkAccountResponse")]
    [global::System.Serializable]
    public class LinkAccountResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The updated GSession comes back in required tag 1. A newly constructed response has
        /// session null until it is assigned or decoded.
        /// </summary>
        public LinkAccountResponse() {}
        
        private GSession _session;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GSession session {
            get { return _session; }
            set { _session = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with a required session token and operator id. It also has the data_option,
    /// get_profile_list and features fields of LinkAccountRequest, but under tags 3, 4 and 5
    /// instead of 2, 3 and 11, so the two messages do not share a wire layout field for field.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"StartGracePeriodRequest")]
    [global::System.Serializable]
    public class StartGracePeriodRequest : global::ProtoBuf.IExtensible {
        private string _session_token;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token {
            get { return _session_token; }
            set { _session_token = value; }
        }

        private string _operator_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string operator_id {
            get { return _operator_id; }
            set { _operator_id = value; }
        }

        /// <summary>
        /// Repeated enum at tag 3, written as one varint per entry with nothing written for an
        /// empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new System.Collections.Generic.List<GDataOption.Enum>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
            get { return _data_option; }
        }

        /// <summary>
        /// An unset flag reads as false; get_profile_listSpecified separates an absent flag from an
        /// explicit false, and ShouldSerialize omits tag 4 while it is unset.
        /// </summary>
        private bool? _get_profile_list;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool get_profile_list {
            get { return _get_profile_list ?? default(bool); }
            set { _get_profile_list = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool get_profile_listSpecified {
            get { return _get_profile_list != null; }
            set { if (value == (_get_profile_list == null)) _get_profile_list = value ? this.get_profile_list : (bool?)null; }
        }
        private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
        private void Resetget_profile_list() { get_profile_listSpecified = false; }
  
        /// <summary>
        /// Features go in tag 5 here, directly after the flag, unlike the tag 11 used in
        /// LinkAccountRequest.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GFeature> _features = new System.Collections.Generic.List<GFeature>();
        [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GFeature> features {
            get { return _features; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Result from starting a grace period.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"StartGracePeriodResponse")]
    [global::System.Serializable]
    public class StartGracePeriodResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Same shape as LinkAccountResponse: a required GSession at tag 1 that stays null until it
        /// is set or decoded.
        /// </summary>
        public StartGracePeriodResponse() {}
        
        private GSession _session;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GSession session {
            get { return _session; }
            set { _session = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with a required session token and an optional back_url at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetCommunicationPreferenceCenterUrlRequest")]
    [global::System.Serializable]
    public class GetCommunicationPreferenceCenterUrlRequest : global::ProtoBuf.IExtensible {
        private string _session_token;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token {
            get { return _session_token; }
            set { _session_token = value; }
        }

        /// <summary>
        /// An unset back_url reads as an empty string. Only back_urlSpecified tells an absent URL
        /// from one sent explicitly empty, and ShouldSerializeback_url omits tag 2 while it is
        /// unset.
        /// </summary>
        private string _back_url;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"back_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string back_url {
            get { return _back_url ?? ""; }
            set { _back_url = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool back_urlSpecified {
            get { return _back_url != null; }
            // Setting back_urlSpecified true on an unset field stores the empty string, so tag 2
            // is then written with zero length.
            set { if (value == (_back_url == null)) _back_url = value ? this.back_url : null; }
        }
        private bool ShouldSerializeback_url() { return back_urlSpecified; }
        private void Resetback_url() { back_urlSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The response's only field is optional.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetCommunicationPreferenceCenterUrlResponse")]
    [global::System.Serializable]
    public class GetCommunicationPreferenceCenterUrlResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// When the URL is absent from a reply, communication_preference_center_urlSpecified is
        /// false and the property returns an empty string, so callers check the flag before
        /// treating the value as a URL.
        /// </summary>
        private string _communication_preference_center_url;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"communication_preference_center_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string communication_preference_center_url {
            get { return _communication_preference_center_url ?? ""; }
            set { _communication_preference_center_url = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool communication_preference_center_urlSpecified {
            get { return _communication_preference_center_url != null; }
            set { if (value == (_communication_preference_center_url == null)) _communication_preference_center_url = value ? this.communication_preference_center_url : null; }
        }
        private bool ShouldSerializecommunication_preference_center_url() { return communication_preference_center_urlSpecified; }
        private void Resetcommunication_preference_center_url() { communication_preference_center_urlSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request that sends a session token, data options, an optional profile-list flag and a
    /// repeated list of mailing-list subscription entries at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"SendMarketingCommunicationPreferencesRequest")]
    [global::System.Serializable]
    public class SendMarketingCommunicationPreferencesRequest : global::ProtoBuf.IExtensible {
        private string _session_token;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token {
            get { return _session_token; }
            set { _session_token = value; }
        }

        private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new System.Collections.Generic.List<GDataOption.Enum>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
            get { return _data_option; }
        }

        private bool? _get_profile_list;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool get_profile_list {
            get { return _get_profile_list ?? default(bool); }
            set { _get_profile_list = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool get_profile_listSpecified {
            get { return _get_profile_list != null; }
            set { if (value == (_get_profile_list == null)) _get_profile_list = value ? this.get_profile_list : (bool?)null; }
        }
        private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
        private void Resetget_profile_list() { get_profile_listSpecified = false; }
  
        /// <summary>
        /// Readonly list filled in place. Each GMarketingMailingListSubcriptionInfo item is written
        /// as its own length-delimited tag-4 entry, and an empty list sends no entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GMarketingMailingListSubcriptionInfo> _marketing_mailing_list_subcription_info = new System.Collections.Generic.List<GMarketingMailingListSubcriptionInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"marketing_mailing_list_subcription_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GMarketingMailingListSubcriptionInfo> marketing_mailing_list_subcription_info {
            get { return _marketing_mailing_list_subcription_info; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContractAttribute(Name=@"SendMarketingCommunicationPreferencesResponse")]
    [global::System.Serializable]
    public class SendMarketingCommunicationPreferencesResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The backing field for session sits after the constructor here but behaves like the other
        /// responses: a required GSession at tag 1, null until it is set or decoded.
        /// </summary>
        public SendMarketingCommunicationPreferencesResponse() {}
        private GSession _session;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GSession session {
            get { return _session; }
            set { _session = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Smallest request in this set: a session token plus a data_option list. It has no optional
    /// scalar fields, so it has no Specified properties or ShouldSerialize methods.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetConcertChannelsRequest")]
    [global::System.Serializable]
    public class GetConcertChannelsRequest : global::ProtoBuf.IExtensible {
        private string _session_token;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token {
            get { return _session_token; }
            set { _session_token = value; }
        }

        /// <summary>
        /// Repeated enum at tag 2, filled in place like the other lists; leaving it empty sends
        /// only the session token.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new System.Collections.Generic.List<GDataOption.Enum>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
            get { return _data_option; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

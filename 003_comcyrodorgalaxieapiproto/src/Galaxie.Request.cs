/*
 * Declares protobuf-net message contracts for a session-based API. They cover request and response
 * pairs for approving agreements, OAuth logout, fetching a Play Store developer payload, creating
 * a store subscription, reading a store account, checking store availability and listing available
 * products, plus the parameter and product messages those pairs nest. Each property maps to a
 * numbered protobuf field through a ProtoMember attribute, so a field's wire identity is its tag
 * number, not its name or position. Optional scalars pair a nullable backing field with a
 * Specified flag and ShouldSerialize/Reset methods. Every class implements IExtensible, with a
 * lazily created extension store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using com.cyrodor.galaxie.api.proto;

namespace com.cyrodor.galaxie.api.proto {
    /// <summary>
    /// Request with a required session token (tag 1), a repeated option enum (tag 2) and an
    /// optional profile-list flag (tag 3); a caller fills these before handing the object to the
    /// protobuf-net serializer.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"ApproveAgreementsRequest")]
    public class ApproveAgreementsRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// IsRequired = true makes protobuf-net write tag 1 even when the value equals a default;
        /// the setter does no checking, so null is held here until serialization.
        /// </summary>
        private string _session_token;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }
        /// <summary>
        /// The list is readonly and exposed only through a getter, so callers and the deserializer
        /// add into this same instance instead of replacing it; it is never null, and an empty list
        /// writes no tag-2 entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
        /// <summary>
        /// TwosComplement writes each enum element as a varint of its integer value; IsPacked is
        /// not set, so every element is written with its own tag rather than as one packed block.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GDataOption.Enum> data_option
        {
            get { return _data_option; }
        }
        /// <summary>
        /// Nullable backing lets an unset flag differ from an explicit false; null means tag 3 is
        /// absent from the message.
        /// </summary>
        private bool? _get_profile_list;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool get_profile_list
        {
            // Reads false both when unset and when explicitly false, so callers that need to tell
            // these apart must check get_profile_listSpecified instead.
            get { return _get_profile_list ?? default(bool); }
            set { _get_profile_list = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool get_profile_listSpecified
        {
            get { return _get_profile_list != null; }
            // Changes state only when the flag disagrees with the current presence. Trace: backing
            // null, set true, so true == true and the backing takes the getter's value, false,
            // making the field present with false. Backing true, set false, so false == false and
            // it becomes null. Setting true on a present value leaves it untouched.
            set { if (value == (_get_profile_list == null)) _get_profile_list = value ? get_profile_list : (bool?)null; }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize&lt;member&gt; by naming convention before writing tag
        /// 3, so an explicit false is written while a never-set flag is omitted.
        /// </summary>
        private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
        /// <summary>
        /// Reset&lt;member&gt; goes through the Specified setter, which returns the backing field
        /// to null and hence to "absent".
        /// </summary>
        private void Resetget_profile_list() { get_profile_listSpecified = false; }

        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true; protobuf-net
        /// stores fields with unrecognised tags here during deserialization so they are written
        /// back out on re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response to the agreements request; its only field is a required GSession at tag 1, written
    /// even when null is assigned only if the serializer accepts it, so callers should set it
    /// before serializing.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"ApproveAgreementsResponse")]
    public class ApproveAgreementsResponse : global::ProtoBuf.IExtensible
    {
        private GSession _session;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GSession session
        {
            get { return _session; }
            set { _session = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Logout request; both the session token (tag 1) and the operator id (tag 2) are required
    /// strings with no validation in the setters.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"LogoutOAuthRequest")]
    public class LogoutOAuthRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }
        private string _operator_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id; }
            set { _operator_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Logout response carrying one required string at tag 1 named redirect_url, passed through
    /// exactly as received.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"LogoutOAuthResponse")]
    public class LogoutOAuthResponse : global::ProtoBuf.IExtensible
    {
        private string _redirect_url;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"redirect_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string redirect_url
        {
            get { return _redirect_url; }
            set { _redirect_url = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with only a required session token at tag 1, paired with
    /// GetPlayStoreDeveloperPayloadResponse below.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GetPlayStoreDeveloperPayloadRequest")]
    public class GetPlayStoreDeveloperPayloadRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response whose single required tag-1 string is the developer payload; the string is held
    /// opaque, with no parsing or checks here.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GetPlayStoreDeveloperPayloadResponse")]
    public class GetPlayStoreDeveloperPayloadResponse : global::ProtoBuf.IExtensible
    {
        private string _developer_payload;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"developer_payload", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string developer_payload
        {
            get { return _developer_payload; }
            set { _developer_payload = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Play Store purchase details nested in CreateStoreSubscriptionRequest at tag 2; both
    /// purchase_data and signature are required strings stored unchanged, with no verification in
    /// this class.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GPlayStoreParameters")]
    public class GPlayStoreParameters : global::ProtoBuf.IExtensible
    {
        private string _purchase_data;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"purchase_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string purchase_data
        {
            get { return _purchase_data; }
            set { _purchase_data = value; }
        }
        private string _signature;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// App Store purchase details nested in CreateStoreSubscriptionRequest at tag 3; purchase_data
    /// is required, sandbox is optional.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GAppStoreParameters")]
    public class GAppStoreParameters : global::ProtoBuf.IExtensible
    {
        private string _purchase_data;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"purchase_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string purchase_data
        {
            get { return _purchase_data; }
            set { _purchase_data = value; }
        }
        private bool? _sandbox;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"sandbox", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool sandbox
        {
            // An unset sandbox reads as false; sandboxSpecified tells whether false was actually
            // sent.
            get { return _sandbox ?? default(bool); }
            set { _sandbox = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool sandboxSpecified
        {
            get { return _sandbox != null; }
            // Same presence toggle as the other Specified setters: true on an unset field stores
            // false, false on a present field clears it to null, and a matching flag changes
            // nothing.
            set { if (value == (_sandbox == null)) _sandbox = value ? sandbox : (bool?)null; }
        }
        private bool ShouldSerializesandbox() { return sandboxSpecified; }
        private void Resetsandbox() { sandboxSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Recurly details nested in CreateStoreSubscriptionRequest at tag 7: a required product code
    /// and an optional bypass flag.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GRecurlyParameters")]
    public class GRecurlyParameters : global::ProtoBuf.IExtensible
    {
        private string _product_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"product_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string product_code
        {
            get { return _product_code; }
            set { _product_code = value; }
        }
        private bool? _bypass;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"bypass", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bypass
        {
            get { return _bypass ?? default(bool); }
            set { _bypass = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool bypassSpecified
        {
            get { return _bypass != null; }
            set { if (value == (_bypass == null)) _bypass = value ? bypass : (bool?)null; }
        }
        /// <summary>
        /// Lets protobuf-net skip tag 2 while bypass was never assigned, so a peer sees the field
        /// as absent rather than false.
        /// </summary>
        private bool ShouldSerializebypass() { return bypassSpecified; }
        private void Resetbypass() { bypassSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Subscription request combining a session token, optional store-specific parameter messages
    /// (Play Store tag 2, App Store tag 3, Recurly tag 7), option and feature lists, and optional
    /// payment and Appsflyer messages. Each nested message is independent; the serializer writes
    /// whichever ones are non-null.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"CreateStoreSubscriptionRequest")]
    public class CreateStoreSubscriptionRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }
        /// <summary>
        /// DefaultValue(null) with a null initial value means an unassigned reference produces no
        /// tag-2 bytes, and after deserialization null indicates the tag was absent.
        /// </summary>
        private GPlayStoreParameters _play_store_parameters = null;
        [ProtoMember(2, IsRequired = false, Name = @"play_store_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GPlayStoreParameters play_store_parameters
        {
            get { return _play_store_parameters; }
            set { _play_store_parameters = value; }
        }
        private GAppStoreParameters _app_store_parameters = null;
        [ProtoMember(3, IsRequired = false, Name = @"app_store_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GAppStoreParameters app_store_parameters
        {
            get { return _app_store_parameters; }
            set { _app_store_parameters = value; }
        }
        /// <summary>
        /// Optional flag at tag 4 using the same nullable-plus-Specified presence scheme as in
        /// ApproveAgreementsRequest.
        /// </summary>
        private bool? _get_profile_list;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool get_profile_list
        {
            get { return _get_profile_list ?? default(bool); }
            set { _get_profile_list = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool get_profile_listSpecified
        {
            get { return _get_profile_list != null; }
            set { if (value == (_get_profile_list == null)) _get_profile_list = value ? get_profile_list : (bool?)null; }
        }
        private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
        private void Resetget_profile_list() { get_profile_listSpecified = false; }

        /// <summary>
        /// Same readonly, getter-only list as in ApproveAgreementsRequest, here at tag 5; add
        /// values rather than assigning a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
        [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GDataOption.Enum> data_option
        {
            get { return _data_option; }
        }
        /// <summary>
        /// Optional flag at tag 6; like the other optional bools, it reads as false when unset.
        /// </summary>
        private bool? _needs_dev_access;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"needs_dev_access", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool needs_dev_access
        {
            get { return _needs_dev_access ?? default(bool); }
            set { _needs_dev_access = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool needs_dev_accessSpecified
        {
            get { return _needs_dev_access != null; }
            set { if (value == (_needs_dev_access == null)) _needs_dev_access = value ? needs_dev_access : (bool?)null; }
        }
        private bool ShouldSerializeneeds_dev_access() { return needs_dev_accessSpecified; }
        private void Resetneeds_dev_access() { needs_dev_accessSpecified = false; }

        /// <summary>
        /// Repeated message field at tag 8, declared ahead of tag 7. Tag numbers, not source order,
        /// identify fields on the wire, so moving declarations is harmless, but renumbering would
        /// break existing peers.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GFeature> _features = new global::System.Collections.Generic.List<GFeature>();
        [global::ProtoBuf.ProtoMemberAttribute(8, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GFeature> features
        {
            get { return _features; }
        }
        private GRecurlyParameters _recurly_parameters = null;
        [ProtoMember(7, IsRequired = false, Name = @"recurly_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GRecurlyParameters recurly_parameters
        {
            get { return _recurly_parameters; }
            set { _recurly_parameters = value; }
        }
        /// <summary>
        /// Optional nested message at tag 9; null means not sent.
        /// </summary>
        private GPaymentInfo _payment_info = null;
        [ProtoMember(9, IsRequired = false, Name = @"payment_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GPaymentInfo payment_info
        {
            get { return _payment_info; }
            set { _payment_info = value; }
        }
        /// <summary>
        /// Optional nested message at tag 10; null means not sent.
        /// </summary>
        private GAppsflyerParameters _appsflyer_parameters = null;
        [ProtoMember(10, IsRequired = false, Name = @"appsflyer_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GAppsflyerParameters appsflyer_parameters
        {
            get { return _appsflyer_parameters; }
            set { _appsflyer_parameters = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response to the subscription request, carrying a required GSession at tag 1.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"CreateStoreSubscriptionResponse")]
    public class CreateStoreSubscriptionResponse : global::ProtoBuf.IExtensible
    {
        private GSession _session;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GSession session
        {
            get { return _session; }
            set { _session = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds no fields of its own; it scopes the nested Enum used as the store selector in the
    /// account, availability and product requests.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GStore")]
    public class GStore : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract(Name=@"Enum")]
        public enum Enum
        {

            /// <summary>
            /// APP_STORE is 0, the default of any GStore.Enum field, so a request whose store was
            /// never assigned selects APP_STORE. The store fields are required, so this 0 is still
            /// written explicitly.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"APP_STORE", Value=0)]
            APP_STORE = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"PLAY_STORE", Value=1)]
            PLAY_STORE = 1,
            /// <summary>
            /// Values are fixed by the Value in each ProtoEnum attribute; changing a number changes
            /// what peers decode, while adding a new one needs no change to the messages that use
            /// the enum.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"RECURLY", Value=2)]
            RECURLY = 2
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required URL strings at tags 1 to 3, stored and returned unchanged.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GRecurlyAccount")]
    public class GRecurlyAccount : global::ProtoBuf.IExtensible
    {
        private string _edit_account_url;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"edit_account_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string edit_account_url
        {
            get { return _edit_account_url; }
            set { _edit_account_url = value; }
        }
        private string _edit_billing_info_url;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"edit_billing_info_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string edit_billing_info_url
        {
            get { return _edit_billing_info_url; }
            set { _edit_billing_info_url = value; }
        }
        private string _view_invoices_url;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"view_invoices_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string view_invoices_url
        {
            get { return _view_invoices_url; }
            set { _view_invoices_url = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps an optional GRecurlyAccount at tag 1; null means the tag was absent, so readers must
    /// null-check recurly_account before use.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GStoreAccount")]
    public class GStoreAccount : global::ProtoBuf.IExtensible
    {
        private GRecurlyAccount _recurly_account = null;
        [ProtoMember(1, IsRequired = false, Name = @"recurly_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GRecurlyAccount recurly_account
        {
            get { return _recurly_account; }
            set { _recurly_account = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name=@"GetStoreAccountRequest")]
    public class GetStoreAccountRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }
        /// <summary>
        /// Required store selector at tag 2, encoded as a varint of the enum's integer value
        /// through TwosComplement.
        /// </summary>
        private GStore.Enum _store;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"store", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GStore.Enum store
        {
            get { return _store; }
            set { _store = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name=@"GetStoreAccountResponse")]
    public class GetStoreAccountResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required at tag 1; the nested GStoreAccount may still have a null recurly_account.
        /// </summary>
        private GStoreAccount _store_account;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"store_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GStoreAccount store_account
        {
            get { return _store_account; }
            set { _store_account = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Unlike the other store requests, this one carries no session token, only the required store
    /// selector at tag 1.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GetStoreAvailabilityRequest")]
    public class GetStoreAvailabilityRequest : global::ProtoBuf.IExtensible
    {
        private GStore.Enum _store;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"store", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GStore.Enum store
        {
            get { return _store; }
            set { _store = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name=@"GetStoreAvailabilityResponse")]
    public class GetStoreAvailabilityResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A plain bool with no nullable backing or Specified flag: being required, false is
        /// written explicitly rather than omitted.
        /// </summary>
        private bool _is_available;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"is_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_available
        {
            get { return _is_available; }
            set { _is_available = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Describes one product: a required name plus optional trial flag, durations and subscription
    /// URL, each tracked for presence through its Specified property.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"AvailableProduct")]
    public class AvailableProduct : global::ProtoBuf.IExtensible
    {
        private string _product_name;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"product_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string product_name
        {
            get { return _product_name; }
            set { _product_name = value; }
        }
        private bool? _is_trial;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"is_trial", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_trial
        {
            get { return _is_trial ?? default(bool); }
            set { _is_trial = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool is_trialSpecified
        {
            get { return _is_trial != null; }
            set { if (value == (_is_trial == null)) _is_trial = value ? is_trial : (bool?)null; }
        }
        private bool ShouldSerializeis_trial() { return is_trialSpecified; }
        private void Resetis_trial() { is_trialSpecified = false; }

        /// <summary>
        /// Optional duration at tag 3, written as a varint through TwosComplement. For example,
        /// 3600 seconds fits in two bytes because it is below 16384, while any negative value
        /// always takes ten bytes.
        /// </summary>
        private long? _duration_in_sec;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"duration_in_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long duration_in_sec
        {
            // Returns 0 when unset; use duration_in_secSpecified to tell an unset duration from an
            // explicit zero.
            get { return _duration_in_sec ?? default(long); }
            set { _duration_in_sec = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool duration_in_secSpecified
        {
            get { return _duration_in_sec != null; }
            set { if (value == (_duration_in_sec == null)) _duration_in_sec = value ? duration_in_sec : (long?)null; }
        }
        private bool ShouldSerializeduration_in_sec() { return duration_in_secSpecified; }
        private void Resetduration_in_sec() { duration_in_secSpecified = false; }

        /// <summary>
        /// Optional trial length at tag 4, handled the same way as duration_in_sec.
        /// </summary>
        private long? _trial_duration_in_sec;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"trial_duration_in_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long trial_duration_in_sec
        {
            get { return _trial_duration_in_sec ?? default(long); }
            set { _trial_duration_in_sec = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool trial_duration_in_secSpecified
        {
            get { return _trial_duration_in_sec != null; }
            set { if (value == (_trial_duration_in_sec == null)) _trial_duration_in_sec = value ? trial_duration_in_sec : (long?)null; }
        }
        private bool ShouldSerializetrial_duration_in_sec() { return trial_duration_in_secSpecified; }
        private void Resettrial_duration_in_sec() { trial_duration_in_secSpecified = false; }

        private string _subscription_url;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"subscription_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string subscription_url
        {
            // Returns "" rather than null when unset, so callers never see null here even though
            // the backing field can be null.
            get { return _subscription_url ?? ""; }
            set { _subscription_url = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool subscription_urlSpecified
        {
            get { return _subscription_url != null; }
            // Setting true while unset stores the getter's fallback "", making the field present
            // but empty; setting false clears it to null so tag 5 is omitted.
            set { if (value == (_subscription_url == null)) _subscription_url = value ? subscription_url : null; }
        }
        /// <summary>
        /// Because presence follows the backing field, an explicitly assigned "" is still written,
        /// while a never-assigned URL is skipped.
        /// </summary>
        private bool ShouldSerializesubscription_url() { return subscription_urlSpecified; }
        private void Resetsubscription_url() { subscription_urlSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request carrying a required session token (tag 1) and a required store selector (tag 2); an
    /// unassigned store goes out as APP_STORE.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"GetStoreAvailableProductsRequest")]
    public class GetStoreAvailableProductsRequest : global::ProtoBuf.IExtensible
    {
        private string _session_token;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token; }
            set { _session_token = value; }
        }
        private GStore.Enum _store;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"store", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GStore.Enum store
        {
            get { return _store; }
            set { _store = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Protobuf-net message contracts for redeeming a promo code, listing retailers, and requesting a
 * user's promo code. Requests carry a required session token plus optional fields, whose presence
 * is recorded as a non-null nullable backing field. Each optional field pairs a Specified property
 * with ShouldSerialize and Reset methods that the serializer looks up by name. One optional string
 * substitutes a non-empty default when unset, so reading it never shows the absence. Responses and
 * GRetailer hold nested messages or required scalars.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
 
namespace com.cyrodor.galaxie.api.proto {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionRedeemPromoCodeRequest")]
	public partial class PromotionRedeemPromoCodeRequest : global::ProtoBuf.IExtensible {
		public PromotionRedeemPromoCodeRequest() {}

		/// <summary>
		/// Required; null until assigned.
		/// </summary>
		private string _session_token;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token {
			get { return _session_token; }
			set { _session_token = value; }
		}
		/// <summary>
		/// Optional at the contract level, so a request can be built without a code; unset reads as
		/// "".
		/// </summary>
		private string _code;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string code {
			get { return _code ?? ""; }
			set { _code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool codeSpecified {
			get { return this._code != null; }
			set {
				// True on null stores "" as an explicit empty code; false on any stored code
				// clears it to null; a request that matches the current state is ignored.
				if (value == (this._code == null)) this._code = value
					? this.code
					: (string)null;
			}
		}
		private bool ShouldSerializecode() { return this.codeSpecified; }
		private void Resetcode() { this.codeSpecified = false; }

		/// <summary>
		/// Nullable bool. Unset reads as false but is not written, whereas an explicit false is
		/// written.
		/// </summary>
		private bool? _needs_dev_access;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"needs_dev_access", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool needs_dev_access {
			get { return _needs_dev_access ?? default(bool); }
			set { _needs_dev_access = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool needs_dev_accessSpecified {
			get { return this._needs_dev_access != null; }
			set {
				// Setting needs_dev_accessSpecified to true while unset stores false, which makes
				// the field present with value false.
				if (value == (this._needs_dev_access == null)) this._needs_dev_access = value
					? this.needs_dev_access
					: (bool?)null;
			}
		}
		private bool ShouldSerializeneeds_dev_access() { return this.needs_dev_accessSpecified; }
		private void Resetneeds_dev_access() { this.needs_dev_accessSpecified = false; }

		/// <summary>
		/// ProtoMemberAttribute is the same attribute as ProtoMember written with its full name;
		/// the field uses tag 4.
		/// </summary>
		private string _retailer_id;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"retailer_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string retailer_id {
			get { return _retailer_id ?? ""; }
			set { _retailer_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool retailer_idSpecified {
			get { return this._retailer_id != null; }
			set {
				if (value == (this._retailer_id == null)) this._retailer_id = value
					? this.retailer_id
					: (string)null;
			}
		}
		private bool ShouldSerializeretailer_id() { return this.retailer_idSpecified; }
		private void Resetretailer_id() { this.retailer_idSpecified = false; }

		/// <summary>
		/// Uses tag 6. While unset it is neither written nor reported as specified.
		/// </summary>
		private string _context;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string context {
			// Unlike the other optional strings, an unset context reads as "ACCOUNT", not "".
			// Readers therefore see "ACCOUNT" both when it was sent and when it was absent, and
			// only contextSpecified tells the two apart.
			get { return _context ?? "ACCOUNT"; }
			set { _context = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool contextSpecified {
			get { return this._context != null; }
			set {
				// Setting contextSpecified to true while unset stores "ACCOUNT" through the
				// getter, so that default is then written explicitly.
				if (value == (this._context == null)) this._context = value
					? this.context
					: (string)null;
			}
		}
		private bool ShouldSerializecontext() { return this.contextSpecified; }
		private void Resetcontext() { this.contextSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionRedeemPromoCodeResponse")]
	public partial class PromotionRedeemPromoCodeResponse : global::ProtoBuf.IExtensible {
		public PromotionRedeemPromoCodeResponse() {}
		
		/// <summary>
		/// Null when the response reports no newly added discount.
		/// </summary>
		private global::com.cyrodor.galaxie.api.proto.GDiscount _discount_added = null;

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"discount_added", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.cyrodor.galaxie.api.proto.GDiscount discount_added {
			get { return _discount_added; }
			set { _discount_added = value; }
		}
		/// <summary>
		/// Separate from discount_added and also nullable; the two are independent fields under
		/// tags 1 and 2.
		/// </summary>
		private global::com.cyrodor.galaxie.api.proto.GDiscount _discount_total = null;

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"discount_total", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.cyrodor.galaxie.api.proto.GDiscount discount_total {
			get { return _discount_total; }
			set { _discount_total = value; }
		}

		/// <summary>
		/// Required nested session message with no default instance; null until assigned.
		/// </summary>
		private global::com.cyrodor.galaxie.api.proto.GSession _session;

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.cyrodor.galaxie.api.proto.GSession session {
			get { return _session; }
			set { _session = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GRetailer")]
	public partial class GRetailer : global::ProtoBuf.IExtensible {
		public GRetailer() {}
		
		/// <summary>
		/// All three retailer fields are required and have no presence flags; the strings are null
		/// until set.
		/// </summary>
		private string _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id {
			get { return _id; }
			set { _id = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name {
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Plain bool, false on a new instance and written even when false because the field is
		/// required.
		/// </summary>
		private bool _is_test;

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_test", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_test {
			get { return _is_test; }
			set { _is_test = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetailerGetListRequest")]
	public partial class RetailerGetListRequest : global::ProtoBuf.IExtensible {
		public RetailerGetListRequest() {}

		private string _session_token;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token {
			get { return _session_token; }
			set { _session_token = value; }
		}
		/// <summary>
		/// Optional filter with three states: unset sends nothing, while true or false sends an
		/// explicit value.
		/// </summary>
		private bool? _is_test;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_test", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_test {
			get { return _is_test ?? default(bool); }
			set { _is_test = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool is_testSpecified {
			get { return this._is_test != null; }
			set {
				// True on null stores false explicitly; false clears any stored value to null.
				if (value == (this._is_test == null)) this._is_test = value
					? this.is_test
					: (bool?)null;
			}
		}
		private bool ShouldSerializeis_test() { return this.is_testSpecified; }
		private void Resetis_test() { this.is_testSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetailerGetListResponse")]
	public partial class RetailerGetListResponse : global::ProtoBuf.IExtensible {
		public RetailerGetListResponse() {}
		
		/// <summary>
		/// One entry per retailer under repeated tag 1, filled in place because the list is
		/// get-only.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GRetailer> _retailer = new global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GRetailer>();
		[global::ProtoBuf.ProtoMember(1, Name=@"retailer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GRetailer> retailer {
			get { return _retailer; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromotionGetUserPromoCodeRequest")]
	public partial class PromotionGetUserPromoCodeRequest : global::ProtoBuf.IExtensible {
		public PromotionGetUserPromoCodeRequest() {}

		/// <summary>
		/// Only field of the request: the user is identified by the session token alone.
		/// </summary>
		private string _session_token;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token {
			get { return _session_token; }
			set { _session_token = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

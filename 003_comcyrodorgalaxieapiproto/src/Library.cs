/*
 * Protobuf-net message contracts for the library calls: a paged, sorted and filtered listing, plus
 * adding and removing a single item by id. Every request carries a required session token. The
 * list request names its sort key through an enum nested in GSortCriteria, and it takes optional
 * reverse-order and quick-filter fields whose presence lives in nullable backing fields. The add
 * and remove pairs share one shape: token and item id in, a required success flag out. Each class
 * keeps an extension object so that unknown tagged fields survive round trips.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
 
namespace com.cyrodor.galaxie.api.proto {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LibraryGetListRequest")]
	public partial class LibraryGetListRequest : global::ProtoBuf.IExtensible {
		public LibraryGetListRequest() {}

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
		/// Required nested message with no default instance; the caller must assign one before
		/// writing the request.
		/// </summary>
		private global::com.cyrodor.galaxie.api.proto.GPaginationParams _pagination_params;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pagination_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.cyrodor.galaxie.api.proto.GPaginationParams pagination_params {
			get { return _pagination_params; }
			set { _pagination_params = value; }
		}
		/// <summary>
		/// Declared before sort_criteria but uses tag 4; wire tags, not declaration order, decide
		/// the encoding. Filled in place because the list is get-only.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GDataOption.Enum>();
		[global::ProtoBuf.ProtoMember(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GDataOption.Enum> data_option {
			get { return _data_option; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSortCriteria")]
		public partial class GSortCriteria : global::ProtoBuf.IExtensible {
			/// <summary>
			/// Has no data fields of its own; it serves as the scope that holds the sort enum and
			/// its extension store.
			/// </summary>
			public GSortCriteria() {}

			/// <summary>
			/// The numbers in each ProtoEnum attribute match the C# values, 0 through 6, so the
			/// wire integer is the enum's numeric value.
			/// </summary>
			[global::ProtoBuf.ProtoContract(Name=@"Enum")]
			public enum Enum
			{
					
				/// <summary>
				/// Value 0 is what an unassigned sort_criteria holds, so requests sort by date
				/// added unless told otherwise.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"DATE_ADDED", Value=0)]
				DATE_ADDED = 0,
					
				[global::ProtoBuf.ProtoEnum(Name=@"ARTIST_NAME", Value=1)]
				ARTIST_NAME = 1,
					
				[global::ProtoBuf.ProtoEnum(Name=@"GENRE", Value=2)]
				GENRE = 2,
					
				[global::ProtoBuf.ProtoEnum(Name=@"LANGUAGE", Value=3)]
				LANGUAGE = 3,
					
				[global::ProtoBuf.ProtoEnum(Name=@"RELEASE_YEAR", Value=4)]
				RELEASE_YEAR = 4,
					
				[global::ProtoBuf.ProtoEnum(Name=@"TITLE", Value=5)]
				TITLE = 5,
					
				[global::ProtoBuf.ProtoEnum(Name=@"CYRODOR_RELEASED_DATE", Value=6)]
				CYRODOR_RELEASED_DATE = 6}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		/// <summary>
		/// Required enum with no presence flag: it starts as DATE_ADDED, and that value is sent
		/// when nothing else is set.
		/// </summary>
		private global::com.cyrodor.galaxie.api.proto.LibraryGetListRequest.GSortCriteria.Enum _sort_criteria;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sort_criteria", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::com.cyrodor.galaxie.api.proto.LibraryGetListRequest.GSortCriteria.Enum sort_criteria {
			get { return _sort_criteria; }
			set { _sort_criteria = value; }
		}
		/// <summary>
		/// Repeated item types under tag 5. An empty list sends nothing, which leaves any filtering
		/// to the receiver's own rules for a missing field.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GItemType.Enum> _item_filter_criteria = new global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GItemType.Enum>();
		[global::ProtoBuf.ProtoMember(5, Name=@"item_filter_criteria", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GItemType.Enum> item_filter_criteria {
			get { return _item_filter_criteria; }
		}
		/// <summary>
		/// Three states: null (not sent), false, or true. The getter collapses null to false.
		/// </summary>
		private bool? _reverse_order;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reverse_order", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool reverse_order {
			get { return _reverse_order ?? default(bool); }
			set { _reverse_order = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool reverse_orderSpecified {
			get { return this._reverse_order != null; }
			set {
				// Only a change of state acts: true on null stores false as an explicit value, and
				// false on any set value clears it to null.
				if (value == (this._reverse_order == null)) this._reverse_order = value
					? this.reverse_order
					: (bool?)null;
			}
		}
		/// <summary>
		/// Lets the serializer skip the field while it is unset; Reset returns it to that unset
		/// state.
		/// </summary>
		private bool ShouldSerializereverse_order() { return this.reverse_orderSpecified; }
		private void Resetreverse_order() { this.reverse_orderSpecified = false; }

		/// <summary>
		/// Optional text under tag 7; null means not sent and "" means sent empty.
		/// </summary>
		private string _quick_filter_text;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"quick_filter_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string quick_filter_text {
			// Readers always get a non-null string; use quick_filter_textSpecified to tell absent
			// from empty.
			get { return _quick_filter_text ?? ""; }
			set { _quick_filter_text = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool quick_filter_textSpecified {
			get { return this._quick_filter_text != null; }
			set {
				if (value == (this._quick_filter_text == null)) this._quick_filter_text = value
					? this.quick_filter_text
					: (string)null;
			}
		}
		private bool ShouldSerializequick_filter_text() { return this.quick_filter_textSpecified; }
		private void Resetquick_filter_text() { this.quick_filter_textSpecified = false; }

		/// <summary>
		/// Keeps unrecognised fields read from the wire so they are written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LibraryGetListResponse")]
	public partial class LibraryGetListResponse : global::ProtoBuf.IExtensible {
		public LibraryGetListResponse() {}
		
		/// <summary>
		/// Required nested message carrying the page of results; null until set.
		/// </summary>
		private global::com.cyrodor.galaxie.api.proto.GPaginatedList _paginated_list;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"paginated_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.cyrodor.galaxie.api.proto.GPaginatedList paginated_list {
			get { return _paginated_list; }
			set { _paginated_list = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LibraryAddItemRequest")]
	public partial class LibraryAddItemRequest : global::ProtoBuf.IExtensible {
		public LibraryAddItemRequest() {}

		/// <summary>
		/// Add and remove requests have the same two required fields, with tags 1 and 2.
		/// </summary>
		private string _session_token;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token {
			get { return _session_token; }
			set { _session_token = value; }
		}
		/// <summary>
		/// Required; null until assigned.
		/// </summary>
		private string _item_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string item_id {
			get { return _item_id; }
			set { _item_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LibraryAddItemResponse")]
	public partial class LibraryAddItemResponse : global::ProtoBuf.IExtensible {
		public LibraryAddItemResponse() {}

		/// <summary>
		/// Required bool, so false is written explicitly and is the value of a newly built
		/// response.
		/// </summary>
		private bool _success;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool success {
			get { return _success; }
			set { _success = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LibraryRemoveItemRequest")]
	public partial class LibraryRemoveItemRequest : global::ProtoBuf.IExtensible {
		public LibraryRemoveItemRequest() {}

		/// <summary>
		/// Same token-and-id layout as LibraryAddItemRequest.
		/// </summary>
		private string _session_token;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token {
			get { return _session_token; }
			set { _session_token = value; }
		}
		/// <summary>
		/// Identifies the item to remove; required and null until set.
		/// </summary>
		private string _item_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string item_id {
			get { return _item_id; }
			set { _item_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LibraryRemoveItemResponse")]
	public partial class LibraryRemoveItemResponse : global::ProtoBuf.IExtensible {
		public LibraryRemoveItemResponse() {}

		/// <summary>
		/// Required success flag, which defaults to false exactly like the add response.
		/// </summary>
		private bool _success;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool success {
			get { return _success; }
			set { _success = value; }
		}
		/// <summary>
		/// Unknown-field store, created on first use.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

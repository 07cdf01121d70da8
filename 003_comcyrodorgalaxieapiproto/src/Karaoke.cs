/*
 * Protobuf-net message contracts for two karaoke calls: fetching a filtered list's info, and
 * fetching the song queue limit. Each request carries a required session token. Optional scalar
 * fields keep a nullable backing field, so an unset field is told apart from one set to its
 * default. A paired Specified property and ShouldSerialize method expose that presence state to
 * the serializer. Every class keeps an extension object so that fields with tags this contract
 * does not declare survive a read and write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
 
namespace com.cyrodor.galaxie.api.proto {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetFilteredListInfoByIdRequest")]
	public partial class KaraokeGetFilteredListInfoByIdRequest : global::ProtoBuf.IExtensible {
		public KaraokeGetFilteredListInfoByIdRequest() {}

		/// <summary>
		/// Required field with no presence flag: the getter returns null until a token is assigned,
		/// unlike the optional strings below, which return "".
		/// </summary>
		private string _session_token;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token {
			get { return _session_token; }
			set { _session_token = value; }
		}
		/// <summary>
		/// Get-only list: deserialization adds into this same instance, so callers fill it with
		/// Add. Tag 2 repeats once per entry, and TwosComplement writes each enum as its integer
		/// value in varint form. An empty list puts nothing on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GDataOption.Enum>();
		[global::ProtoBuf.ProtoMember(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GDataOption.Enum> data_option {
			get { return _data_option; }
		}
		
		/// <summary>
		/// Null means the filter was never set, which is different from a filter set to an empty
		/// string.
		/// </summary>
		private string _karaoke_genre_id_filter;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"karaoke_genre_id_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string karaoke_genre_id_filter {
			// Substituting "" hides the unset case from readers; check
			// karaoke_genre_id_filterSpecified to learn whether the field was actually present.
			get { return _karaoke_genre_id_filter ?? ""; }
			set { _karaoke_genre_id_filter = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool karaoke_genre_id_filterSpecified {
			// Presence is exactly "backing field is non-null", so assigning null through the main
			// setter also clears presence.
			get { return this._karaoke_genre_id_filter != null; }
			set {
				// Changes the field only when the requested state differs from the current one.
				// For example, true on a null field stores the getter's "" (present but empty),
				// and false on "rock" stores null. True on "rock" or false on null changes
				// nothing.
				if (value == (this._karaoke_genre_id_filter == null)) this._karaoke_genre_id_filter = value
					? this.karaoke_genre_id_filter
					: (string)null;
			}
		}
		/// <summary>
		/// ShouldSerialize and Reset follow the member-name pattern that protobuf-net and
		/// System.ComponentModel look up. Reset clears the field back to null rather than to "".
		/// </summary>
		private bool ShouldSerializekaraoke_genre_id_filter() { return this.karaoke_genre_id_filterSpecified; }
		private void Resetkaraoke_genre_id_filter() { this.karaoke_genre_id_filterSpecified = false; }

		/// <summary>
		/// Same nullable-string presence scheme as the genre filter, on tag 4.
		/// </summary>
		private string _language_code_filter;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"language_code_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string language_code_filter {
			get { return _language_code_filter ?? ""; }
			set { _language_code_filter = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool language_code_filterSpecified {
			get { return this._language_code_filter != null; }
			set {
				if (value == (this._language_code_filter == null)) this._language_code_filter = value
					? this.language_code_filter
					: (string)null;
			}
		}
		private bool ShouldSerializelanguage_code_filter() { return this.language_code_filterSpecified; }
		private void Resetlanguage_code_filter() { this.language_code_filterSpecified = false; }

		/// <summary>
		/// Tag 5, with the same presence rules.
		/// </summary>
		private string _era_code_filter;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"era_code_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string era_code_filter {
			get { return _era_code_filter ?? ""; }
			set { _era_code_filter = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool era_code_filterSpecified {
			get { return this._era_code_filter != null; }
			set {
				if (value == (this._era_code_filter == null)) this._era_code_filter = value
					? this.era_code_filter
					: (string)null;
			}
		}
		private bool ShouldSerializeera_code_filter() { return this.era_code_filterSpecified; }
		private void Resetera_code_filter() { this.era_code_filterSpecified = false; }

		/// <summary>
		/// Tag 6, the last filter; all four filters are independent and may be sent in any
		/// combination.
		/// </summary>
		private string _karaoke_artist_genre_id_filter;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"karaoke_artist_genre_id_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string karaoke_artist_genre_id_filter {
			get { return _karaoke_artist_genre_id_filter ?? ""; }
			set { _karaoke_artist_genre_id_filter = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool karaoke_artist_genre_id_filterSpecified {
			get { return this._karaoke_artist_genre_id_filter != null; }
			set {
				if (value == (this._karaoke_artist_genre_id_filter == null)) this._karaoke_artist_genre_id_filter = value
					? this.karaoke_artist_genre_id_filter
					: (string)null;
			}
		}
		private bool ShouldSerializekaraoke_artist_genre_id_filter() { return this.karaoke_artist_genre_id_filterSpecified; }
		private void Resetkaraoke_artist_genre_id_filter() { this.karaoke_artist_genre_id_filterSpecified = false; }

		/// <summary>
		/// Created lazily to hold unrecognised fields read from the wire, so that writing the
		/// message out again keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, visible only through IExtensible; the library call
		/// allocates the store on demand when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetFilteredListInfoByIdResponse")]
	public partial class KaraokeGetFilteredListInfoByIdResponse : global::ProtoBuf.IExtensible {
		public KaraokeGetFilteredListInfoByIdResponse() {}
		
		/// <summary>
		/// Stays null when the response carries no filtered list info, so readers must null-check
		/// it before use.
		/// </summary>
		private global::com.cyrodor.galaxie.api.proto.GKaraokeFilteredListInfo _filtered_list_info = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"filtered_list_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::com.cyrodor.galaxie.api.proto.GKaraokeFilteredListInfo filtered_list_info {
			get { return _filtered_list_info; }
			set { _filtered_list_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraokeFilteredListInfo")]
	public partial class GKaraokeFilteredListInfo : global::ProtoBuf.IExtensible {
		public GKaraokeFilteredListInfo() {}
		
		/// <summary>
		/// Optional string with the same null-versus-empty presence scheme as the request filters.
		/// </summary>
		private string _title;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string title {
			get { return _title ?? ""; }
			set { _title = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool titleSpecified {
			get { return this._title != null; }
			set {
				if (value == (this._title == null)) this._title = value
					? this.title
					: (string)null;
			}
		}
		private bool ShouldSerializetitle() { return this.titleSpecified; }
		private void Resettitle() { this.titleSpecified = false; }

		/// <summary>
		/// Repeated images under tag 2, filled in place like the request's data_option list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GImage> _icon = new global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GImage>();
		[global::ProtoBuf.ProtoMember(2, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GImage> icon {
			get { return _icon; }
		}
		
		/// <summary>
		/// Nested message reference; null means absent.
		/// </summary>
		private com.cyrodor.galaxie.api.proto.Gradient _gradient = null;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gradient", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public com.cyrodor.galaxie.api.proto.Gradient gradient {
			get { return _gradient; }
			set { _gradient = value; }
		}
		/// <summary>
		/// Nullable int backing. Unset reads as 0 with song_countSpecified false, while an explicit
		/// 0 reads as 0 with song_countSpecified true, and only the second is written.
		/// </summary>
		private int? _song_count;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"song_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int song_count {
			get { return _song_count ?? default(int); }
			set { _song_count = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool song_countSpecified {
			get { return this._song_count != null; }
			set {
				// Setting song_countSpecified to true while unset stores the getter's 0, turning
				// the field into an explicit zero.
				if (value == (this._song_count == null)) this._song_count = value
					? this.song_count
					: (int?)null;
			}
		}
		private bool ShouldSerializesong_count() { return this.song_countSpecified; }
		private void Resetsong_count() { this.song_countSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetSongQueueLimitRequest")]
	public partial class KaraokeGetSongQueueLimitRequest : global::ProtoBuf.IExtensible {
		public KaraokeGetSongQueueLimitRequest() {}

		/// <summary>
		/// Sole field of the request, so a limit query needs only a valid session token.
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

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetSongQueueLimitResponse")]
	public partial class KaraokeGetSongQueueLimitResponse : global::ProtoBuf.IExtensible {
		public KaraokeGetSongQueueLimitResponse() {}

		/// <summary>
		/// Plain int with no presence flag. A new instance holds 0, and because the field is
		/// required, protobuf-net writes it even when it is 0.
		/// </summary>
		private int _value;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int value {
			get { return _value; }
			set { _value = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

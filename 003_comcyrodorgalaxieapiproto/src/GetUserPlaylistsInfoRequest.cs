/*
 * Sends a required session token (tag 1), a repeated playlist-type filter (tag 2) and required
 * paging parameters (tag 3). The fields are declared out of tag order, which does not change the
 * encoding because protobuf-net orders them by the tag numbers in the attributes.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"GetUserPlaylistsInfoRequest")]
	[global::System.Serializable]
	public class GetUserPlaylistsInfoRequest : global::ProtoBuf.IExtensible
	{
		public GetUserPlaylistsInfoRequest() {}
		
		private string _session_token;
		/// <summary>
		/// An empty filter list writes nothing for tag 2; each entry becomes one
		/// GUserPlaylistType.Enum varint.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GUserPlaylistType.Enum> _user_playlist_type_filter = new global::System.Collections.Generic.List<GUserPlaylistType.Enum>();
		[global::ProtoBuf.ProtoMember(2, Name = @"user_playlist_type_filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<GUserPlaylistType.Enum> user_playlist_type_filter
		{
			get { return _user_playlist_type_filter; }
		}
		
		/// <summary>
		/// This is the backing field for param, whose attribute sits on the property further down.
		/// </summary>
		private GPaginatedListQueryParam _param;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token
		{
			get { return _session_token; }
			set { _session_token = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GPaginatedListQueryParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

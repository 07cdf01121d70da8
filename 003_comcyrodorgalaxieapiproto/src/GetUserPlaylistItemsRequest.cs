/*
 * Bundles a session token, a playlist id, a GPaginatedListQueryParam and a playlist-type filter
 * into one protobuf-net message at tags 1 to 4. All four are marked required, so each is written
 * even at its default value. Plain get/set properties hold the values with no validation, and the
 * serializer reads and writes them by tag number, not by declaration order.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"GetUserPlaylistItemsRequest")]
	[global::System.Serializable]
	public class GetUserPlaylistItemsRequest : global::ProtoBuf.IExtensible
	{
		private string _session_token;
		
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token
		{
			get { return _session_token; }
			set { _session_token = value; }
		}
		private string _playlist_id;
		
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"playlist_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string playlist_id
		{
			get { return _playlist_id; }
			set { _playlist_id = value; }
		}
		private GPaginatedListQueryParam _param;
		
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GPaginatedListQueryParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// The filter is a non-nullable enum, so an unset filter reads as VIDEO (0), the only
		/// member of GUserPlaylistType.Enum. TwosComplement writes it as a plain varint.
		/// </summary>
		private GUserPlaylistType.Enum _user_playlist_type_filter;
		
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = @"user_playlist_type_filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GUserPlaylistType.Enum user_playlist_type_filter
		{
			get { return _user_playlist_type_filter; }
			set { _user_playlist_type_filter = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

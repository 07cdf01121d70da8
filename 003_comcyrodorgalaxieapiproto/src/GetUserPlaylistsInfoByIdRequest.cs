/*
 * Defines the playlist-type enum holder and a request that names playlists by id.
 * GUserPlaylistType is a message with no fields. Its nested Enum has one value, VIDEO = 0, which
 * the other requests here use as a filter type. GetUserPlaylistsInfoByIdRequest sends a required
 * session token plus two repeated fields, playlist ids and data options, which protobuf-net fills
 * by appending to the pre-created lists.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"GUserPlaylistType")]
	[global::System.Serializable]
	public class GUserPlaylistType : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoContract(Name = @"Enum")]
		public enum Enum
		{
			[global::ProtoBuf.ProtoEnum(Name = @"VIDEO", Value = 0)]
			VIDEO = 0,
		}
	}
	
	[global::ProtoBuf.ProtoContract(Name = @"GetUserPlaylistsInfoByIdRequest")]
	[global::System.Serializable]
	public class GetUserPlaylistsInfoByIdRequest : global::ProtoBuf.IExtensible
	{
		private string _session_token;
		
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token
		{
			get { return _session_token; }
			set { _session_token = value; }
		}
		/// <summary>
		/// The list is readonly and created up front, so callers and the deserializer add to it
		/// rather than assign it. An empty list puts nothing on the wire, and duplicate ids are
		/// kept as sent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _user_playlist_id = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(2, Name = @"user_playlist_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> user_playlist_id
		{
			get { return _user_playlist_id; }
		}
		
		/// <summary>
		/// Each entry is encoded as its own varint enum value, in list order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
		[global::ProtoBuf.ProtoMember(3, Name = @"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<GDataOption.Enum> data_option
		{
			get { return _data_option; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

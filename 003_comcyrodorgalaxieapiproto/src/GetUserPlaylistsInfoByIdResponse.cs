/*
 * Returns a repeated list of GVideoPlaylistInfo sub-messages at tag 1. The list is readonly and
 * pre-created, so deserialization appends each decoded item in wire order, and an absent field
 * leaves the list empty rather than null.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"GetUserPlaylistsInfoByIdResponse")]
	[global::System.Serializable]
	public class GetUserPlaylistsInfoByIdResponse : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<GVideoPlaylistInfo> _video_playlist_info = new global::System.Collections.Generic.List<GVideoPlaylistInfo>();
		[global::ProtoBuf.ProtoMember(1, Name = @"video_playlist_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GVideoPlaylistInfo> video_playlist_info
		{
			get { return _video_playlist_info; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

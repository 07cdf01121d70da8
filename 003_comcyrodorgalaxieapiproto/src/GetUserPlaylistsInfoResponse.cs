/*
 * Returns one required GPaginatedList sub-message at tag 1. The empty constructor does no setup,
 * so list stays null until it is set or read, and undeclared fields from the wire are kept in the
 * extension object.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"GetUserPlaylistsInfoResponse")]
	[global::System.Serializable]
	public class GetUserPlaylistsInfoResponse : global::ProtoBuf.IExtensible
	{
		public GetUserPlaylistsInfoResponse() {}
		
		private GPaginatedList _list;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GPaginatedList list
		{
			get { return _list; }
			set { _list = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

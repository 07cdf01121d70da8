/*
 * Carries one session token as a protobuf-net message at tag 1, marked required so it is written
 * even when empty; fields with tags this class does not declare are kept in a lazily created
 * extension object.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"DecryptSessionRequest")]
	[global::System.Serializable]
	public class DecryptSessionRequest : global::ProtoBuf.IExtensible
	{
		private string _session_token;
		
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token
		{
			get { return _session_token; }
			set { _session_token = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

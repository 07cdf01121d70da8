/*
 * Wraps a single GSessionInfo sub-message at tag 1, marked required so it is always written.
 * Fields with tags this class does not declare are held in the extension object, which the
 * explicit IExtensible method creates on demand.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"DecryptSessionResponse")]
	[global::System.Serializable]
	public class DecryptSessionResponse : global::ProtoBuf.IExtensible
	{
		private GSessionInfo _session_info;
		
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"session_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GSessionInfo session_info
		{
			get { return _session_info; }
			set { _session_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

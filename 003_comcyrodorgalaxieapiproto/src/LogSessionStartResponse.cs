/*
 * Holds a required boolean reply flag at tag 1 with plain get/set access. Because IsRequired is
 * true, it is written even when false, and fields this class does not declare survive in the
 * extension object.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"LogSessionStartResponse")]
	[global::System.Serializable]
	public class LogSessionStartResponse : global::ProtoBuf.IExtensible
	{
		private bool _response_flag;
		
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"response_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool response_flag
		{
			get { return _response_flag; }
			set { _response_flag = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

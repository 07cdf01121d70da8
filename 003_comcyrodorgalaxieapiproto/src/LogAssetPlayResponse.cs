/*
 * Holds one required boolean at tag 1, which is written even when false because IsRequired is set.
 * Fields with tags this class does not declare are kept in the extension object.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"LogAssetPlayResponse")]
	[global::System.Serializable]
	public class LogAssetPlayResponse : global::ProtoBuf.IExtensible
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

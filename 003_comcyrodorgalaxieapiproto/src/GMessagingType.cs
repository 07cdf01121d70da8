/*
 * Empty protobuf-net message that only scopes the nested Enum of messaging kinds; its wire values
 * come from the ProtoEnum attributes.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMessagingType")]
	public class GMessagingType : global::ProtoBuf.IExtensible
	{
		public GMessagingType() {}
		
		[global::ProtoBuf.ProtoContract(Name=@"Enum")]
		public enum Enum
		{
			/// <summary>
			/// 0 is also the C# default, so an unset field of this enum type reads as ADS.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"ADS", Value=0)]
			ADS = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"VOICE_MESSAGE", Value=1)]
			VOICE_MESSAGE = 1
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

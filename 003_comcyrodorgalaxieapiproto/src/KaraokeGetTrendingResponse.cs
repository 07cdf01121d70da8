/*
 * Protobuf-net response that returns the trending karaokes as repeated tag 1, kept in list order.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetTrendingResponse")]
	public class KaraokeGetTrendingResponse : global::ProtoBuf.IExtensible
	{
		public KaraokeGetTrendingResponse() {}
		
		/// <summary>
		/// Never null: deserialization adds items to this existing list, and a response with no
		/// karaokes leaves it empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GKaraoke> _karaokes = new global::System.Collections.Generic.List<GKaraoke>();
		[global::ProtoBuf.ProtoMember(1, Name=@"karaokes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GKaraoke> karaokes
		{
			get { return _karaokes; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

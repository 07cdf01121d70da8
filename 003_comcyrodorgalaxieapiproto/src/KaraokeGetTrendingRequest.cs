/*
 * Protobuf-net request for trending karaokes. It carries a required session token (tag 1),
 * optional pagination (tag 2) and a repeated list of data options (tag 3).
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetTrendingRequest")]
	public class KaraokeGetTrendingRequest : global::ProtoBuf.IExtensible
	{
		public KaraokeGetTrendingRequest() {}
		
		private string _session_token;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token
		{
			get { return _session_token; }
			set { _session_token = value; }
		}
		/// <summary>
		/// Null means no pagination was given, and DefaultValue(null) lets the serializer skip the
		/// field in that case.
		/// </summary>
		private GPaginationParams _pagination_params = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pagination_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GPaginationParams pagination_params
		{
			get { return _pagination_params; }
			set { _pagination_params = value; }
		}
		/// <summary>
		/// Read-only and created with the object, so callers add options to this list instead of
		/// assigning a new one. An empty list writes nothing for tag 3.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
		/// <summary>
		/// Each option is written as its integer enum value in varint form.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<GDataOption.Enum> data_option
		{
			get { return _data_option; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

/*
 * Carries a session token, an asset id and a duration in seconds as required tags 1 to 3, plus an
 * optional partner id at tag 4. The optional field uses protobuf-net's presence pattern. A null
 * backing string means absent, partner_idSpecified exposes that state, and
 * ShouldSerializepartner_id lets the serializer skip tag 4 while it is absent.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"LogAssetPlayRequest")]
	[global::System.Serializable]
	public class LogAssetPlayRequest : global::ProtoBuf.IExtensible
	{
		private string _session_token;
		
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token
		{
			get { return _session_token; }
			set { _session_token = value; }
		}
		private string _asset_id;
		
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"asset_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string asset_id
		{
			get { return _asset_id; }
			set { _asset_id = value; }
		}
		/// <summary>
		/// TwosComplement writes a plain varint, so a negative value takes ten bytes; no range
		/// check is made here.
		/// </summary>
		private int _duration_played_sec;
		
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"duration_played_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int duration_played_sec
		{
			get { return _duration_played_sec; }
			set { _duration_played_sec = value; }
		}
		private string _partner_id;
		
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"partner_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string partner_id
		{
			// Reading never yields null: an absent value reads as "", but partner_idSpecified
			// still reports false.
			get { return _partner_id ?? ""; }
			set { _partner_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool partner_idSpecified
		{
			get { return _partner_id != null; }
			// The setter acts only when the requested state differs from the current one. Setting
			// true on an absent field stores "", so an empty string is sent; setting false on a
			// present field clears it to null.
			set { if (value == (_partner_id == null)) _partner_id = value ? this.partner_id : (string)null; }
		}
		private bool ShouldSerializepartner_id() { return partner_idSpecified; }
		private void Resetpartner_id() { partner_idSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

/*
 * Protobuf-net message for a karaoke art definition, carrying four optional string fields with
 * tags 1 to 4. Each field is backed by a nullable string so that "absent" (null) stays distinct
 * from empty text. The getter hides null as "", while the matching Specified property and the
 * ShouldSerialize/Reset pair expose and control presence for the serializer. Fields read from the
 * wire that are not mapped here are kept in an extension object through IExtensible.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraokeArtDefinition")]
	public class GKaraokeArtDefinition : global::ProtoBuf.IExtensible
	{
		public GKaraokeArtDefinition() {}
		
		private string _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id
		{
			// Reading never yields null: an unset id reads as "", so check idSpecified to tell an
			// absent id from an empty one.
			get { return _id ?? ""; }
			set { _id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool idSpecified
		{
			get { return _id != null; }
			// Acts only when presence actually changes. Setting true on a null field stores ""
			// through the getter, and setting false on a present field clears it to null. For
			// example, with _id holding "a7", setting true keeps "a7".
			set { if (value == (_id == null)) _id = value ? this.id : (string)null; }
		}
		/// <summary>
		/// Under protobuf-net's ShouldSerialize/Reset naming convention, this decides whether tag 1
		/// is written, and Resetid clears it, so a null id is left out of the output.
		/// </summary>
		private bool ShouldSerializeid() { return idSpecified; }
		private void Resetid() { idSpecified = false; }
		
		/// <summary>
		/// The same null-backed presence pattern repeats for url (tag 2), primary_color (tag 3) and
		/// secondary_color (tag 4).
		/// </summary>
		private string _url;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string url
		{
			get { return _url ?? ""; }
			set { _url = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool urlSpecified
		{
			get { return _url != null; }
			set { if (value == (_url == null)) _url = value ? this.url : (string)null; }
		}
		private bool ShouldSerializeurl() { return urlSpecified; }
		private void Reseturl() { urlSpecified = false; }
		
		private string _primary_color;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"primary_color", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string primary_color
		{
			get { return _primary_color ?? ""; }
			set { _primary_color = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool primary_colorSpecified
		{
			get { return _primary_color != null; }
			set { if (value == (_primary_color == null)) _primary_color = value ? this.primary_color : (string)null; }
		}
		private bool ShouldSerializeprimary_color() { return primary_colorSpecified; }
		private void Resetprimary_color() { primary_colorSpecified = false; }
		
		private string _secondary_color;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"secondary_color", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string secondary_color
		{
			get { return _secondary_color ?? ""; }
			set { _secondary_color = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool secondary_colorSpecified
		{
			get { return _secondary_color != null; }
			set { if (value == (_secondary_color == null)) _secondary_color = value ? this.secondary_color : (string)null; }
		}
		private bool ShouldSerializesecondary_color() { return secondary_colorSpecified; }
		private void Resetsecondary_color() { secondary_colorSpecified = false; }
		
		/// <summary>
		/// Holds fields not mapped above. Extensible.GetExtensionObject creates it lazily only when
		/// createIfMissing is true, so those fields survive a read and re-write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

/*
 * Protobuf-net message describing a link, with an optional MD5 checksum and file size. link is
 * marked required, has a plain getter and has no presence members. md5_checksum and file_size use
 * nullable backing fields so that an absent value stays distinct from "" or 0.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKmlLink")]
	public class GKmlLink : global::ProtoBuf.IExtensible
	{
		public GKmlLink() {}
		
		private string _link;
		/// <summary>
		/// Unlike the optional fields, the getter returns the raw value, so a link that was never
		/// set reads as null rather than "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"link", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string link
		{
			get { return _link; }
			set { _link = value; }
		}
		private string _md5_checksum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"md5_checksum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string md5_checksum
		{
			get { return _md5_checksum ?? ""; }
			set { _md5_checksum = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool md5_checksumSpecified
		{
			get { return _md5_checksum != null; }
			set { if (value == (_md5_checksum == null)) _md5_checksum = value ? this.md5_checksum : (string)null; }
		}
		private bool ShouldSerializemd5_checksum() { return md5_checksumSpecified; }
		private void Resetmd5_checksum() { md5_checksumSpecified = false; }
		
		private long? _file_size;
		/// <summary>
		/// TwosComplement writes the long as a plain varint, so a negative size would take ten
		/// bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"file_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long file_size
		{
			// An absent size reads as 0; check file_sizeSpecified to tell it apart from a real
			// size of 0.
			get { return _file_size ?? default(long); }
			set { _file_size = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool file_sizeSpecified
		{
			get { return _file_size != null; }
			set { if (value == (_file_size == null)) _file_size = value ? this.file_size : (long?)null; }
		}
		private bool ShouldSerializefile_size() { return file_sizeSpecified; }
		private void Resetfile_size() { file_sizeSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

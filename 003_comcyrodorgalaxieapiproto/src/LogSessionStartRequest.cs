/*
 * Sends a required session token at tag 1 and an optional start-source enum at tag 2. A nullable
 * backing field tells an unset source apart from one explicitly set to a value.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"LogSessionStartRequest")]
	[global::System.Serializable]
	public class LogSessionStartRequest : global::ProtoBuf.IExtensible
	{
		private string _session_token;
		
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token
		{
			get { return _session_token; }
			set { _session_token = value; }
		}
		
		private GApplicationStartSource.Enum? _application_start_source;
		
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"application_start_source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GApplicationStartSource.Enum application_start_source
		{
			// An absent value reads as UNSPECIFIED. Assigning UNSPECIFIED explicitly still marks
			// the field present, and it is then written.
			get { return _application_start_source ?? GApplicationStartSource.Enum.UNSPECIFIED; }
			set { _application_start_source = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool application_start_sourceSpecified
		{
			get { return _application_start_source != null; }
			// Turning presence on while the field is absent stores UNSPECIFIED as an explicit
			// value; turning it off discards whatever value was set.
			set { if (value == (_application_start_source == null)) _application_start_source = value ? this.application_start_source : (GApplicationStartSource.Enum?)null; }
		}
		private bool ShouldSerializeapplication_start_source() { return application_start_sourceSpecified; }
		private void Resetapplication_start_source() { application_start_sourceSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

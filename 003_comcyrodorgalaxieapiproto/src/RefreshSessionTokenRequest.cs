/*
 * Carries a required session token at tag 1 and ten non-required fields at tags 2, 3, 6 and 8 to
 * 14. Each optional scalar keeps a nullable backing field and exposes a getter that supplies a
 * default. It pairs that with a ...Specified property plus ShouldSerialize.../Reset... methods,
 * which protobuf-net calls to decide whether to write or clear the tag. The data_option list is
 * written only when non-empty, and the sub-messages at tags 14 and 2 are skipped while null.
 * Declaration order differs from tag order; the wire follows the tag numbers.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"RefreshSessionTokenRequest")]
	[global::System.Serializable]
	public class RefreshSessionTokenRequest : global::ProtoBuf.IExtensible
	{
		private string _session_token;
		
		/// <summary>
		/// This uses ProtoMember rather than ProtoMemberAttribute; both name the same attribute
		/// class, so the encoding is identical.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token
		{
			get { return _session_token; }
			set { _session_token = value; }
		}
		private string _language_code;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string language_code
		{
			// An absent language code reads as "", so check language_codeSpecified rather than the
			// string to tell unset from empty.
			get { return _language_code ?? ""; }
			set { _language_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool language_codeSpecified
		{
			get { return _language_code != null; }
			// The setter changes state only on a real transition. True on an absent field stores
			// "", false on a present field drops it back to null, and repeating the current state
			// does nothing.
			set { if (value == (_language_code == null)) _language_code = value ? this.language_code : (string)null; }
		}
		private bool ShouldSerializelanguage_code() { return language_codeSpecified; }
		private void Resetlanguage_code() { language_codeSpecified = false; }
		
		/// <summary>
		/// The field is nullable so that an explicit false and a never-set value can be told apart;
		/// the getter maps both null and false to false.
		/// </summary>
		private bool? _is_new_user_session;
		
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"is_new_user_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_new_user_session
		{
			get { return _is_new_user_session ?? default(bool); }
			set { _is_new_user_session = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool is_new_user_sessionSpecified
		{
			get { return _is_new_user_session != null; }
			// Example: is_new_user_sessionSpecified = true on a fresh instance stores false, so
			// tag 8 is then written with the value false.
			set { if (value == (_is_new_user_session == null)) _is_new_user_session = value ? this.is_new_user_session : (bool?)null; }
		}
		private bool ShouldSerializeis_new_user_session() { return is_new_user_sessionSpecified; }
		private void Resetis_new_user_session() { is_new_user_sessionSpecified = false; }
		/// <summary>
		/// This uses the same presence pattern as is_new_user_session, at tag 6.
		/// </summary>
		private bool? _get_profile_list;
		
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool get_profile_list
		{
			get { return _get_profile_list ?? default(bool); }
			set { _get_profile_list = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool get_profile_listSpecified
		{
			get { return _get_profile_list != null; }
			set { if (value == (_get_profile_list == null)) _get_profile_list = value ? this.get_profile_list : (bool?)null; }
		}
		private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
		private void Resetget_profile_list() { get_profile_listSpecified = false; }
		/// <summary>
		/// The list is readonly and pre-created, so deserialization appends decoded values in wire
		/// order. It is never null, and an empty list writes no tag 9.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
		[global::ProtoBuf.ProtoMember(9, Name = @"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<GDataOption.Enum> data_option
		{
			get { return _data_option; }
		}
		
		private GApplicationStartSource.Enum? _application_start_source;
		
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"application_start_source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GApplicationStartSource.Enum application_start_source
		{
			// An absent value reads as UNSPECIFIED rather than null. An explicitly stored
			// UNSPECIFIED still counts as present and is sent.
			get { return _application_start_source ?? GApplicationStartSource.Enum.UNSPECIFIED; }
			set { _application_start_source = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool application_start_sourceSpecified
		{
			get { return _application_start_source != null; }
			set { if (value == (_application_start_source == null)) _application_start_source = value ? this.application_start_source : (GApplicationStartSource.Enum?)null; }
		}
		private bool ShouldSerializeapplication_start_source() { return application_start_sourceSpecified; }
		private void Resetapplication_start_source() { application_start_sourceSpecified = false; }
		
		/// <summary>
		/// Client address and time are free-form strings with no parsing or validation here; an
		/// absent value reads as "" through the getter.
		/// </summary>
		private string _client_ip;
		
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string client_ip
		{
			get { return _client_ip ?? ""; }
			set { _client_ip = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool client_ipSpecified
		{
			get { return _client_ip != null; }
			set { if (value == (_client_ip == null)) _client_ip = value ? this.client_ip : (string)null; }
		}
		private bool ShouldSerializeclient_ip() { return client_ipSpecified; }
		private void Resetclient_ip() { client_ipSpecified = false; }
		
		private string _client_time;
		
		/// <summary>
		/// Tag 11 is written before tag 12 even though client_ip is declared first.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string client_time
		{
			get { return _client_time ?? ""; }
			set { _client_time = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool client_timeSpecified
		{
			get { return _client_time != null; }
			set { if (value == (_client_time == null)) _client_time = value ? this.client_time : (string)null; }
		}
		private bool ShouldSerializeclient_time() { return client_timeSpecified; }
		private void Resetclient_time() { client_timeSpecified = false; }
		
		private GReferrer.Enum? _referrer;
		
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = @"referrer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GReferrer.Enum referrer
		{
			// An absent value reads as default(GReferrer.Enum), the numeric value 0; use
			// referrerSpecified to detect absence.
			get { return _referrer ?? default(GReferrer.Enum); }
			set { _referrer = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool referrerSpecified
		{
			get { return _referrer != null; }
			set { if (value == (_referrer == null)) _referrer = value ? this.referrer : (GReferrer.Enum?)null; }
		}
		private bool ShouldSerializereferrer() { return referrerSpecified; }
		private void Resetreferrer() { referrerSpecified = false; }
		
		/// <summary>
		/// This sub-message has no Specified helper. Presence is just a non-null reference, and
		/// null leaves tag 14 out of the output.
		/// </summary>
		private GSessionEndParameters _session_end_parameters = null;
		
		[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = @"session_end_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GSessionEndParameters session_end_parameters
		{
			get { return _session_end_parameters; }
			set { _session_end_parameters = value; }
		}
		/// <summary>
		/// Tag 2 is written between tags 1 and 3 even though it is declared last; null means it is
		/// not sent.
		/// </summary>
		private GProfileVersionId _profile_version_id = null;
		
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"profile_version_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GProfileVersionId profile_version_id
		{
			get { return _profile_version_id; }
			set { _profile_version_id = value; }
		}
		/// <summary>
		/// Holds fields read from the wire whose tags, such as 4, 5 or 7, are not declared above,
		/// so they can be written back unchanged.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

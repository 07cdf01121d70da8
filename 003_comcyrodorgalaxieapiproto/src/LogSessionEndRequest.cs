/*
 * Carries a required session token and a duration in seconds at tags 1 and 2, plus two optional
 * time strings at tags 3 and 4. Each optional string follows the same presence pattern. The
 * backing field is null when absent and the getter substitutes "". The ...Specified property
 * reports and toggles presence. ShouldSerialize... tells protobuf-net whether to write the tag,
 * and Reset... clears it.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"LogSessionEndRequest")]
	[global::System.Serializable]
	public class LogSessionEndRequest : global::ProtoBuf.IExtensible
	{
		private string _session_token;
		
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_token
		{
			get { return _session_token; }
			set { _session_token = value; }
		}
		/// <summary>
		/// The duration is required, so 0 is still written; negative values are accepted as they
		/// are.
		/// </summary>
		private int _duration_sec;
		
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"duration_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int duration_sec
		{
			get { return _duration_sec; }
			set { _duration_sec = value; }
		}
		
		private string _current_time;
		
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"current_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string current_time
		{
			// The time values are plain strings with no format enforced here. An empty string that
			// is set explicitly is sent, whereas null is not.
			get { return _current_time ?? ""; }
			set { _current_time = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool current_timeSpecified
		{
			get { return _current_time != null; }
			// Example: on a fresh instance, setting current_timeSpecified = true stores "" and tag
			// 3 is sent empty. Setting it to false afterwards restores null, and tag 3 is skipped.
			set { if (value == (_current_time == null)) _current_time = value ? this.current_time : (string)null; }
		}
		private bool ShouldSerializecurrent_time() { return current_timeSpecified; }
		private void Resetcurrent_time() { current_timeSpecified = false; }
		
		private string _event_time;
		
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"event_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string event_time
		{
			get { return _event_time ?? ""; }
			set { _event_time = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool event_timeSpecified
		{
			get { return _event_time != null; }
			set { if (value == (_event_time == null)) _event_time = value ? this.event_time : (string)null; }
		}
		private bool ShouldSerializeevent_time() { return event_timeSpecified; }
		private void Resetevent_time() { event_timeSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

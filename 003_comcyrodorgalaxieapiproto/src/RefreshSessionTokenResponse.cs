/*
 * Returns a required GSession at tag 2 and two optional enums: an old subscription plan at tag 3
 * and a response flag at tag 4. Both enums use nullable backing fields so that absence is distinct
 * from the zero value. Their ...Specified, ShouldSerialize... and Reset... members decide whether
 * protobuf-net writes them. Tag 1 is not declared, so a field with that tag read from the wire is
 * held in the extension object.
 */
namespace com.cyrodor.galaxie.api.proto
{
	[global::ProtoBuf.ProtoContract(Name = @"RefreshSessionTokenResponse")]
	[global::System.Serializable]
	public class RefreshSessionTokenResponse : global::ProtoBuf.IExtensible
	{
		private GSession _session;
		
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GSession session
		{
			get { return _session; }
			set { _session = value; }
		}
		private GSubscriptionPlan.Enum? _old_subscription_plan;
		
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"old_subscription_plan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GSubscriptionPlan.Enum old_subscription_plan
		{
			// An absent value reads as default(GSubscriptionPlan.Enum), numeric 0; check
			// old_subscription_planSpecified before treating that as a real plan.
			get { return _old_subscription_plan ?? default(GSubscriptionPlan.Enum); }
			set { _old_subscription_plan = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool old_subscription_planSpecified
		{
			get { return _old_subscription_plan != null; }
			set { if (value == (_old_subscription_plan == null)) _old_subscription_plan = value ? this.old_subscription_plan : (GSubscriptionPlan.Enum?)null; }
		}
		private bool ShouldSerializeold_subscription_plan() { return old_subscription_planSpecified; }
		private void Resetold_subscription_plan() { old_subscription_planSpecified = false; }
		/// <summary>
		/// Unlike the boolean response_flag of the log responses, this flag is an enum and may be
		/// absent; response_flagSpecified tells which case applies.
		/// </summary>
		private GResponseFlag.Enum? _response_flag;
		
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"response_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GResponseFlag.Enum response_flag
		{
			get { return _response_flag ?? default(GResponseFlag.Enum); }
			set { _response_flag = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool response_flagSpecified
		{
			get { return _response_flag != null; }
			set { if (value == (_response_flag == null)) _response_flag = value ? this.response_flag : (GResponseFlag.Enum?)null; }
		}
		private bool ShouldSerializeresponse_flag() { return response_flagSpecified; }
		private void Resetresponse_flag() { response_flagSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}

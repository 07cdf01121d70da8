/*
 * Carries the values for an account-id login as a protobuf-net message. account_id (tag 1) and
 * operator_id (tag 3) are required strings. subscription_plan (tag 2) is optional and sits in a
 * nullable backing field, so "never set" stays distinct from "set to the enum's default". The
 * serializer calls ShouldSerializesubscription_plan, which reads subscription_planSpecified, to
 * decide whether tag 2 is written.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GAccountIdLoginParameters")]
    public class GAccountIdLoginParameters : IExtensible
    {

        private string _account_id;
        [ProtoMember(1, IsRequired = true, Name = @"account_id", DataFormat = DataFormat.Default)]
        public string account_id
        {
            get { return _account_id; }
            set { _account_id = value; }
        }
        private GSubscriptionPlan.Enum? _subscription_plan;
        [ProtoMember(2, IsRequired = false, Name = @"subscription_plan", DataFormat = DataFormat.TwosComplement)]
        public GSubscriptionPlan.Enum subscription_plan
        {
            get { return _subscription_plan ?? default(GSubscriptionPlan.Enum); }
            set { _subscription_plan = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool subscription_planSpecified
        {
            get { return _subscription_plan != null; }
            // Acts only when the requested flag differs from the current state. Setting true on an
            // unset field stores default(GSubscriptionPlan.Enum), so tag 2 is then written with
            // that value. Setting false clears it back to null.
            set { if (value == (_subscription_plan == null)) _subscription_plan = value ? this.subscription_plan : (GSubscriptionPlan.Enum?)null; }
        }
        private bool ShouldSerializesubscription_plan() => subscription_planSpecified;
        private void Resetsubscription_plan() => subscription_planSpecified = false;

        private string _operator_id;
        [ProtoMember(3, IsRequired = true, Name = @"operator_id", DataFormat = DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id; }
            set { _operator_id = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Fields whose tags this class has no member for are held in extensionObject during
        /// deserialization and written back on serialization. The object is created on demand when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

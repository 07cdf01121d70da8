/*
 * Describes a device-id login as a protobuf-net message with one required field, operator_id (tag
 * 3), and three optional ones: device_id (1), subscription_plan (2) and account_id (4). Each
 * optional field stores null for absent and returns a non-null default on read. Each is paired
 * with a Specified flag and a ShouldSerialize method that the serializer checks before writing the
 * tag. Because operator_id is the only required field, a message carrying just an operator
 * satisfies this contract.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GDeviceIdLoginParameters")]
    public class GDeviceIdLoginParameters : IExtensible
    {

        private string _device_id;
        [ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = DataFormat.Default)]
        public string device_id
        {
            get { return _device_id ?? ""; }
            set { _device_id = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
        }
        private bool ShouldSerializedevice_id() => device_idSpecified;
        private void Resetdevice_id() => device_idSpecified = false;

        /// <summary>
        /// The field is nullable so that an explicit default enum value is still sent. Assigning
        /// the property always marks tag 2 present, even when the value equals
        /// default(GSubscriptionPlan.Enum).
        /// </summary>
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
            // For example, on a new object, setting true stores default(GSubscriptionPlan.Enum)
            // and makes tag 2 present. Setting true again does nothing, and setting false returns
            // the field to null.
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
        private string _account_id;
        [ProtoMember(4, IsRequired = false, Name = @"account_id", DataFormat = DataFormat.Default)]
        public string account_id
        {
            // Assigning null here makes account_id absent again. Assigning "" keeps it present, so
            // tag 4 is written as an empty string.
            get { return _account_id ?? ""; }
            set { _account_id = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool account_idSpecified
        {
            get { return _account_id != null; }
            set { if (value == (_account_id == null)) _account_id = value ? this.account_id : (string)null; }
        }
        private bool ShouldSerializeaccount_id() => account_idSpecified;
        private void Resetaccount_id() => account_idSpecified = false;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

/*
 * Describes an SSO login as a protobuf-net message. token_value (tag 1) and operator_id (tag 2)
 * are required, and account_id (tag 3) is optional. The optional field keeps null to mean absent
 * and reads back as "" when absent. Its Specified flag feeds ShouldSerializeaccount_id, so tag 3
 * is written only when a value, even an empty one, was assigned.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GSSOLoginParameters")]
    public class GSSOLoginParameters : IExtensible
    {

        private string _token_value;
        [ProtoMember(1, IsRequired = true, Name = @"token_value", DataFormat = DataFormat.Default)]
        public string token_value
        {
            get { return _token_value; }
            set { _token_value = value; }
        }
        private string _operator_id;
        [ProtoMember(2, IsRequired = true, Name = @"operator_id", DataFormat = DataFormat.Default)]
        public string operator_id
        {
            get { return _operator_id; }
            set { _operator_id = value; }
        }
        private string _account_id;
        [ProtoMember(3, IsRequired = false, Name = @"account_id", DataFormat = DataFormat.Default)]
        public string account_id
        {
            get { return _account_id ?? ""; }
            set { _account_id = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool account_idSpecified
        {
            get { return _account_id != null; }
            // Setting true on an absent account_id stores "" and makes tag 3 present. Setting
            // false drops any held value. Setting the current state leaves the field untouched.
            set { if (value == (_account_id == null)) _account_id = value ? this.account_id : (string)null; }
        }
        private bool ShouldSerializeaccount_id() => account_idSpecified;
        private void Resetaccount_id() => account_idSpecified = false;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

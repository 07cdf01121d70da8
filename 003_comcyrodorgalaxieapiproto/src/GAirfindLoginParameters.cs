/*
 * Describes this login variant as a protobuf-net message. It has four required strings
 * (resident_id, facility_id, first_name and last_name under tags 1 to 4) and two optional strings,
 * zuid and language_code, under tags 5 and 6. Each optional string keeps null in its backing field
 * to mean absent, and its getter turns that into "" so callers never receive null. Its Specified
 * property and ShouldSerialize method tell the serializer whether to write the tag.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
    [Serializable]
    [ProtoContract(Name = @"GAirfindLoginParameters")]
    public class GAirfindLoginParameters : IExtensible
    {

        private string _resident_id;
        [ProtoMember(1, IsRequired = true, Name = @"resident_id", DataFormat = DataFormat.Default)]
        public string resident_id
        {
            get { return _resident_id; }
            set { _resident_id = value; }
        }
        private string _facility_id;
        [ProtoMember(2, IsRequired = true, Name = @"facility_id", DataFormat = DataFormat.Default)]
        public string facility_id
        {
            get { return _facility_id; }
            set { _facility_id = value; }
        }
        private string _first_name;
        [ProtoMember(3, IsRequired = true, Name = @"first_name", DataFormat = DataFormat.Default)]
        public string first_name
        {
            get { return _first_name; }
            set { _first_name = value; }
        }
        private string _last_name;
        [ProtoMember(4, IsRequired = true, Name = @"last_name", DataFormat = DataFormat.Default)]
        public string last_name
        {
            get { return _last_name; }
            set { _last_name = value; }
        }
        private string _zuid;
        [ProtoMember(5, IsRequired = false, Name = @"zuid", DataFormat = DataFormat.Default)]
        public string zuid
        {
            // Reading zuid cannot tell an unset value from an explicit empty string; use
            // zuidSpecified for that. Assigning null through the setter makes the field absent
            // again.
            get { return _zuid ?? ""; }
            set { _zuid = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool zuidSpecified
        {
            get { return _zuid != null; }
            // Acts only when the flag actually changes. Setting true on an unset zuid stores "",
            // so tag 5 is then written as an empty string. Setting false discards whatever value
            // was held.
            set { if (value == (_zuid == null)) _zuid = value ? this.zuid : (string)null; }
        }
        private bool ShouldSerializezuid() => zuidSpecified;
        private void Resetzuid() => zuidSpecified = false;

        private string _language_code;
        [ProtoMember(6, IsRequired = false, Name = @"language_code", DataFormat = DataFormat.Default)]
        public string language_code
        {
            get { return _language_code ?? ""; }
            set { _language_code = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool language_codeSpecified
        {
            get { return _language_code != null; }
            set { if (value == (_language_code == null)) _language_code = value ? this.language_code : (string)null; }
        }
        /// <summary>
        /// Follows the same pattern as zuid. protobuf-net consults this ShouldSerialize method for
        /// tag 6, and the Reset method clears presence by setting the flag to false.
        /// </summary>
        private bool ShouldSerializelanguage_code() => language_codeSpecified;
        private void Resetlanguage_code() => language_codeSpecified = false;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

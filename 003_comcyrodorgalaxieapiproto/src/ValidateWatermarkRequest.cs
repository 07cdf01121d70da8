/*
 * Protobuf request with three required members, watermark parameters, platform and language code,
 * and an optional geo location. Declaration order differs from tag order (geo_location is tag 4
 * but declared before language_code, tag 3); the tag numbers, not the order in the class, identify
 * fields on the wire.
 */
namespace com.cyrodor.galaxie.api.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ValidateWatermarkRequest")]
    public class ValidateWatermarkRequest : global::ProtoBuf.IExtensible
    {
        public ValidateWatermarkRequest() {}
        
        private GWatermarkLoginParameters _watermark_parameters;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"watermark_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GWatermarkLoginParameters watermark_parameters
        {
            get { return _watermark_parameters; }
            set { _watermark_parameters = value; }
        }
        /// <summary>
        /// Enum member written as a varint of its integer value; an unset value is the enum's zero
        /// value, not null.
        /// </summary>
        private GPlatform.Enum _platform;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GPlatform.Enum platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        /// <summary>
        /// Optional nested message; null means absent, so no tag 4 is written.
        /// </summary>
        private GGeoLocation _geo_location = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"geo_location", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GGeoLocation geo_location
        {
            get { return _geo_location; }
            set { _geo_location = value; }
        }
        /// <summary>
        /// Required string with no fallback; reads as null until set.
        /// </summary>
        private string _language_code;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string language_code
        {
            get { return _language_code; }
            set { _language_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

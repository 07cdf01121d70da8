/*
 * Defines the response to product registration and its nested discount message, both read and
 * written by protobuf-net. The response carries a required session (field 1), an optional model
 * discount and an optional default file format string. The discount's presence is shown by a
 * non-null reference, while the file format uses the nullable presence scheme.
 * GKaraokeModelDiscount pairs two required discounts.
 */
using System; 
using ProtoBuf;


namespace com.cyrodor.galaxie.api.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeRegisterProductResponse")]
    public class KaraokeRegisterProductResponse : IExtensible
    {
        /// <summary>
        /// Required field 1; the getter returns null until set.
        /// </summary>
        private GSession _session;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GSession session
        {
            get { return _session; }
            set { _session = value; }
        }

        /// <summary>
        /// Presence is the reference itself: null means absent, and DefaultValue(null) marks null
        /// as the default, so no Specified companion is needed.
        /// </summary>
        private GKaraokeModelDiscount _karaoke_model_discount = null;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"karaoke_model_discount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public GKaraokeModelDiscount karaoke_model_discount
        {
            get {
                return _karaoke_model_discount;
            }
            set { _karaoke_model_discount = value; }
        }

        private string _model_default_file_format;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"model_default_file_format", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string model_default_file_format
        {
            // Returns "" when no format was sent; model_default_file_formatSpecified tells absence
            // from an empty string.
            get { return _model_default_file_format ?? ""; }
            set { _model_default_file_format = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool model_default_file_formatSpecified
        {
            get { return this._model_default_file_format != null; }
            set { if (value == (this._model_default_file_format == null)) this._model_default_file_format = value ? this.model_default_file_format : (string)null; }
        }
        private bool ShouldSerializemodel_default_file_format() => this.model_default_file_formatSpecified;
        private void Resetmodel_default_file_format() => this.model_default_file_formatSpecified = false;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Both members are required, and neither getter has a null fallback, so each reads null until
    /// it is set or decoded.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraokeModelDiscount")]
    public class GKaraokeModelDiscount : IExtensible
    {
        private GDiscount _discount_added;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"discount_added", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GDiscount discount_added
        {
            get { return _discount_added; }
            set { _discount_added = value; }
        }

        private GDiscount _discount_total;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"discount_total", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GDiscount discount_total
        {
            get { return _discount_total; }
            set { _discount_total = value; }
        }

        /// <summary>
        /// Unknown wire fields are kept here for round trips.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

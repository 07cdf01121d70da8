/*
 * Describes a colour gradient as a list of colour strings plus an optional direction string that
 * reads as "tl-br" when unset.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace com.cyrodor.galaxie.api.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Gradient")]
    public class Gradient : global::ProtoBuf.IExtensible
    {
        public Gradient() {}
        
        /// <summary>
        /// The colour strings are stored as received, with no check on their format or count. An
        /// empty list writes nothing.
        /// </summary>
        private readonly List<string> _hex_color = new List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"hex_color", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> hex_color => _hex_color;

        private string _direction;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"direction", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string direction
        {
            // When no direction was received, the getter supplies "tl-br" while directionSpecified
            // stays false. The default exists only on the reading side and is not sent.
            get { return _direction ?? "tl-br"; }
            set { _direction = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore] // this is used by some serializers
        [global::System.ComponentModel.Browsable(false)]
        public bool directionSpecified
        {
            get { return _direction != null; }
            // Setting directionSpecified to true while unset copies the getter's "tl-br" into the
            // field. That makes the default explicit, so it gets serialized.
            set { if(value == (_direction == null)) _direction = value ? direction : (string)null; }
        }
        private bool ShouldSerializedirection() { return directionSpecified; }
        private void Resetdirection() { directionSpecified = false; }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
}

/*
 * A protobuf-net message made of three strings and a repeated string list, under field numbers 1
 * to 4. GSession holds a list of these items, so each item is read and written as part of that
 * message.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.cyrodor.galaxie.api.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GAnalyticsDataItem")]
    public partial class GAnalyticsDataItem: global::ProtoBuf.IExtensible
    {
        public GAnalyticsDataItem() {}
        
        private string _name;
        /// <summary>
        /// Fields 1 to 3 are marked required. The numbers 1, 2 and 3 are what goes on the wire, so
        /// changing them breaks exchange with peers that use the current numbering.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _value;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// The list is get-only and created once, so it is never null. Deserializing appends each
        /// repeated value to this same list, and an empty list writes nothing for field 4.
        /// </summary>
        private readonly List<string> _values = new List<string>();
        [global::ProtoBuf.ProtoMember(4, Name = @"values", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> values
        {
            get { return _values; }
        }

        /// <summary>
        /// Holds any fields whose numbers this class does not declare. Unknown data read from a
        /// peer is kept and written back out when the object is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

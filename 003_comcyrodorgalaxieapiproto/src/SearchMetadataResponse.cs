/*
 * Carries a protobuf-net message whose field 1 is a repeated sequence of GPaginatedList values,
 * exposed through a getter-only list.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace com.cyrodor.galaxie.api.proto
{

    [global::System.Serializable, ProtoContract(Name=@"SearchMetadataResponse")]
    public class SearchMetadataResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Created once and never reassigned; an empty list encodes as no field 1 entries at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GPaginatedList> _list = new global::System.Collections.Generic.List<GPaginatedList>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GPaginatedList> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Lets protobuf-net keep unrecognized fields, creating their holder only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

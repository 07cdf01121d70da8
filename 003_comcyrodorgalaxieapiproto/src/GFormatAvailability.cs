/*
 * Declares a protobuf message with no fields of its own, used only to hold the nested availability
 * enum. A serialized instance carries nothing except the unknown fields kept in its extension
 * object.
 */
using System;
using ProtoBuf;
namespace com.cyrodor.galaxie.api.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GFormatAvailability")]
    public class GFormatAvailability : global::ProtoBuf.IExtensible
    {
        public GFormatAvailability() {}
        

        [global::ProtoBuf.ProtoContract(Name=@"Enum")]
        public enum Enum
        {
            
            /// <summary>
            /// Protobuf readers give 0 when an enum field is absent, so AVAILABLE is the value
            /// implied by any message that leaves the field out.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"AVAILABLE", Value=0)]
            AVAILABLE = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SELECTED_FORMAT_NOT_AVAILABLE", Value=1)]
            SELECTED_FORMAT_NOT_AVAILABLE = 1
        }
  
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
}

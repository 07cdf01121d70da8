/*
 * Describes a protobuf-net message whose one declared field, number 1, is a repeated list of
 * GConfigInfo entries, and which keeps fields it does not declare.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetConfigInfosWithoutSessionResponse")]
  public class GetConfigInfosWithoutSessionResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is readonly and never null; since the property has no setter, protobuf-net adds
    /// each decoded entry to this existing list, so a message with no entries leaves it empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GConfigInfo> _info = new global::System.Collections.Generic.List<GConfigInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GConfigInfo> info
    {
      get { return _info; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

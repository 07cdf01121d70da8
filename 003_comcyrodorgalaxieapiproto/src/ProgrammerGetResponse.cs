/*
 * Describes a protobuf-net message whose one declared field, number 1, is a repeated list of
 * GProgrammer entries, and which also keeps fields it does not declare.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProgrammerGetResponse")]
  public class ProgrammerGetResponse : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<GProgrammer> _programmer = new global::System.Collections.Generic.List<GProgrammer>();
    /// <summary>
    /// Field number 1 is what goes on the wire, not the name, so changing the number stops existing
    /// encoded messages from filling this list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"programmer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GProgrammer> programmer
    {
      get { return _programmer; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Describes a protobuf-net message whose one declared field, number 1, is a repeated list of
 * GPaginatedList entries, and which also keeps fields it does not declare.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPaginatedListPagesResponse")]
  public class GetPaginatedListPagesResponse : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<GPaginatedList> _list = new global::System.Collections.Generic.List<GPaginatedList>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GPaginatedList> list
    {
      get { return _list; }
    }

    /// <summary>
    /// Starts as null; the helper creates the store only when asked with createIfMissing true, and
    /// it then holds fields this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Protobuf contract for a response that carries one required paginated list as field 1. It only
 * holds data, which protobuf-net fills in when it deserializes.
 */
using System; 
using ProtoBuf;


namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetListResponse")]
  public class KaraokeGetListResponse : IExtensible
  {
    private GPaginatedList _paginated_list;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"paginated_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedList paginated_list
    {
      get { return _paginated_list; }
      set { _paginated_list = value; }
    }

    /// <summary>
    /// Holds fields with unknown numbers so that a round trip keeps them.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

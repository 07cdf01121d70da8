/*
 * Response message for a karaoke pack list, shaped like KaraokeGetListResponse: one required
 * paginated list as field 1, plus an extension slot.
 */
using System; 
using ProtoBuf;


namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokePackGetListResponse")]
  public class KaraokePackGetListResponse : IExtensible
  {
    private GPaginatedList _paginated_list;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"paginated_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedList paginated_list
    {
      get { return _paginated_list; }
      set { _paginated_list = value; }
    }

    /// <summary>
    /// Keeps unrecognized wire fields for re-serialization.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

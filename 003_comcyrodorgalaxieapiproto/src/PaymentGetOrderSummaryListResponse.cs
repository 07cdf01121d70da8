/*
 * Response message wrapping one required GPaginatedList under tag 1. The list's contents and
 * paging data live in that nested message, which the serializer reads and writes as a
 * length-delimited field.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PaymentGetOrderSummaryListResponse")]
  public class PaymentGetOrderSummaryListResponse : global::ProtoBuf.IExtensible
  {
    public PaymentGetOrderSummaryListResponse() {}
    
    private GPaginatedList _paginated_list;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"paginated_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedList paginated_list
    {
      get { return _paginated_list; }
      set { _paginated_list = value; }
    }
    /// <summary>
    /// Lazily created store that keeps unrecognised fields for round trips.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

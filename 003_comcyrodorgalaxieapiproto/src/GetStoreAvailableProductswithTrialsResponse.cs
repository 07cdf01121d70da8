/*
 * A protobuf-net message holding two repeated AvailableProduct lists, tagged 1 for purchases and 2
 * for subscriptions. Decoded items fill the pre-created lists, and fields with other tags are kept
 * in the extension store.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetStoreAvailableProductswithTrialsResponse")]
  public class GetStoreAvailableProductswithTrialsResponse : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The list is created once and never replaced, so the property needs no setter; protobuf-net
    /// adds decoded items to this existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AvailableProduct> _purchase_product = new global::System.Collections.Generic.List<AvailableProduct>();
    [global::ProtoBuf.ProtoMember(1, Name=@"purchase_product", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AvailableProduct> purchase_product
    {
      get { return _purchase_product; }
    }
      
    private readonly global::System.Collections.Generic.List<AvailableProduct> _subscription_product = new global::System.Collections.Generic.List<AvailableProduct>();
    [global::ProtoBuf.ProtoMember(2, Name=@"subscription_product", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AvailableProduct> subscription_product
    {
      get { return _subscription_product; }
    }

    /// <summary>
    /// Extensible creates the backing store on first use only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

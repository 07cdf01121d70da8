/*
 * Holds one required GPaginatedList in field 1, the page of popular channels, with no flag or
 * count beside it, unlike the filtered channel response.
 */
namespace com.cyrodor.galaxie.api.proto
{
  using global::System;
  using ProtoBuf;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetVibeMostPopularChannelsResponse")]
  public partial class GetVibeMostPopularChannelsResponse : global::ProtoBuf.IExtensible
  {
    
    private GPaginatedList _list;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedList list
    {
      get { return _list; }
      set { _list = value; }
    }
    /// <summary>
    /// Unknown incoming fields are kept here and written back on reserialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Carries one GPaginatedList as the required field 1 of a page reply, written whenever the message
 * is serialized. Unknown fields are kept through the extension object.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"PaginationGetPageResponse")]
  public class PaginationGetPageResponse : IExtensible
  {
    private GPaginatedList _paginated_list;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name=@"paginated_list", DataFormat = DataFormat.Default)]
    public GPaginatedList paginated_list
    {
      get { return _paginated_list;}
      set { _paginated_list = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

/*
 * Carries a sequence of GPaginatedList messages in a read-only list that protobuf-net appends to
 * when reading and writes as repeated field 1. An empty list writes nothing.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"GetMetadataListsResponse")]
  public class GetMetadataListsResponse : IExtensible
  {
    private readonly List<GPaginatedList> _list = new List<GPaginatedList>();
    private IExtension extensionObject;

    [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
    public List<GPaginatedList> list
    {
      get { return _list; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

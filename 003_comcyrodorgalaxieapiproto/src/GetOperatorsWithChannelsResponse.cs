/*
 * Protobuf-net message with the same shape: repeated field 1 of GOperator entries and an extension
 * slot.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"GetOperatorsWithChannelsResponse")]
  public class GetOperatorsWithChannelsResponse : IExtensible
  {
    private readonly List<GOperator> _operator = new List<GOperator>();
    [ProtoMember(1, Name=@"operator", DataFormat = DataFormat.Default)]
    public List<GOperator> @operator
    {
      get { return _operator; }
    }

    /// <summary>
    /// Null until requested with createIfMissing true; protobuf-net then stores fields it does not
    /// recognize here.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

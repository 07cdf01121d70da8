/*
 * Protobuf-net message carrying one repeated field, number 1, of GOperator entries, plus a slot
 * for unknown fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"GetOperatorListForRealmResponse")]
  public class GetOperatorListForRealmResponse : IExtensible
  {
    /// <summary>
    /// Never reassigned: deserializing adds into this list, and a missing field leaves it empty,
    /// not null.
    /// </summary>
    private readonly List<GOperator> _operator = new List<GOperator>();
    [ProtoMember(1, Name=@"operator", DataFormat = DataFormat.Default)]
    public List<GOperator> @operator
    {
      get { return _operator; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

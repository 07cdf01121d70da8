/*
 * Protobuf-net message holding repeated field 1 of GOperator entries; callers add through the
 * getter, since the list cannot be replaced.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"GetTopOperatorResponse")]
  public class GetTopOperatorResponse : IExtensible
  {
    /// <summary>
    /// Starts empty; an empty list writes nothing for field 1.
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

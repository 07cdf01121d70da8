/*
 * Response message returning zero or more GOperator entries as repeated field 1, with undeclared
 * fields kept in the extension object.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::System.ComponentModel;

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPreAuthorizedOperatorsResponse")]
  public class GetPreAuthorizedOperatorsResponse : global::ProtoBuf.IExtensible
  {
    public GetPreAuthorizedOperatorsResponse() {}
    
    /// <summary>
    /// Never null: an empty response leaves this list empty, and merging a second payload into the
    /// same instance adds to the entries already present.
    /// </summary>
    private readonly List<GOperator> _operator = new List<GOperator>();
    [global::ProtoBuf.ProtoMember(1, Name=@"operator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<GOperator> @operator
    {
      get { return _operator; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

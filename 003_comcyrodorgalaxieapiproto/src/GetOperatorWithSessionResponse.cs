/*
 * Response message holding one optional GOperator: null means the operator field was not sent, and
 * fields this class does not declare go to the extension object.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::System.ComponentModel;

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetOperatorWithSessionResponse")]
  public class GetOperatorWithSessionResponse : global::ProtoBuf.IExtensible
  {
    public GetOperatorWithSessionResponse() {}
    

    /// <summary>
    /// Unlike GetOperatorResponse, the operator is optional here, so callers must handle null after
    /// reading.
    /// </summary>
    private GOperator _operator = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"operator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GOperator @operator
    {
      get { return _operator; }
      set { _operator = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

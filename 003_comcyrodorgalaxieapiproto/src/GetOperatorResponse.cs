/*
 * Response message wrapping a single GOperator as required field 1; fields it does not declare are
 * kept in the extension object.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::System.ComponentModel;

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetOperatorResponse")]
  public class GetOperatorResponse : global::ProtoBuf.IExtensible
  {
    public GetOperatorResponse() {}
    
    /// <summary>
    /// Required, yet a plain reference with no default, so it is null until assigned or read from
    /// the wire.
    /// </summary>
    private GOperator _operator;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"operator", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

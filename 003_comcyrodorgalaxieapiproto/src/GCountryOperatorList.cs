/*
 * Groups a country name and code, a list of GOperator entries and a galaxie_operator_id into one
 * protobuf-net message. The three strings are required fields with no empty-string fallback, so
 * they read as null until set, while the operator list always exists and is filled in place.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::System.ComponentModel;

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCountryOperatorList")]
  public class GCountryOperatorList : global::ProtoBuf.IExtensible
  {
    public GCountryOperatorList() {}
    
    private string _country_name;
    /// <summary>
    /// Required: the getter has no null fallback, so an unset name reads as null rather than an
    /// empty string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"country_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string country_name
    {
      get { return _country_name; }
      set { _country_name = value; }
    }
    private string _country_code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string country_code
    {
      get { return _country_code; }
      set { _country_code = value; }
    }
    /// <summary>
    /// Readonly and created empty, so it is never null; callers add to it, and decoding appends
    /// each entry into this same list.
    /// </summary>
    private readonly List<GOperator> _operator = new List<GOperator>();
    [global::ProtoBuf.ProtoMember(3, Name=@"operator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<GOperator> @operator
    {
      get { return _operator; }
    }
  

    /// <summary>
    /// Numbered 4 although declared after the list; field numbers, not declaration order, identify
    /// fields on the wire.
    /// </summary>
    private string _galaxie_operator_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"galaxie_operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string galaxie_operator_id
    {
      get { return _galaxie_operator_id; }
      set { _galaxie_operator_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

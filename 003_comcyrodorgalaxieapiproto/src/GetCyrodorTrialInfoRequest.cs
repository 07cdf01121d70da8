/*
 * Carries a session token and a client-side time string as required protobuf string fields 1 and
 * 2. Both are plain properties with no defaults or presence tracking, so an unset value stays
 * null.
 */
namespace com.cyrodor.galaxie.api.proto
{
  using global::System;
  using ProtoBuf;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetCyrodorTrialInfoRequest")]
  public partial class GetCyrodorTrialInfoRequest : global::ProtoBuf.IExtensible
  {
    
    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
  
    private string _client_time;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_time
    {
      get { return _client_time; }
      set { _client_time = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that match no member here, so they can be written back out.
    /// GetExtensionObject creates it lazily, and only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

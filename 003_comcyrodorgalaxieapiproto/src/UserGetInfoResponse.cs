/*
 * Response message holding one required nested GUserInfo under tag 1, written and read as a
 * length-delimited sub-message. The property returns whatever instance was assigned, or null if
 * none was.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserGetInfoResponse")]
  public class UserGetInfoResponse : global::ProtoBuf.IExtensible
  {
    public UserGetInfoResponse() {}
    
    private GUserInfo _user_info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GUserInfo user_info
    {
      get { return _user_info; }
      set { _user_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Request to start a trial, registered under its contract name. It carries a required session
 * token (1), an optional get_profile_list flag (2), a required client_time (3) and repeated data
 * options (4). Only the flag has presence tracking, through a nullable field and its Specified,
 * ShouldSerialize and Reset members.
 */
namespace com.cyrodor.galaxie.api.proto
{
  using global::System;
  using ProtoBuf;
  using System.Collections.Generic;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StartStingrayTrialRequest")]
  public partial class StartStingrayTrialRequest : global::ProtoBuf.IExtensible
  {
    
    private string _session_token;
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
  
    private bool? _get_profile_list;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"get_profile_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool get_profile_list
    {
      // default(bool) is false, so an unset flag reads false but, unlike an explicit false, is not
      // written.
      get { return _get_profile_list ?? default(bool); }
      set { _get_profile_list = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool get_profile_listSpecified
    {
      get { return _get_profile_list != null; }
      set {
        // Turning presence on when unset stores false; turning it off discards the value, so a
        // true flag becomes absent and reads back false.
        if(value == (_get_profile_list == null))
          _get_profile_list = value ? this.get_profile_list : (bool?)null;
      }
    }
  
    private bool ShouldSerializeget_profile_list() { return get_profile_listSpecified; }
    private void Resetget_profile_list() { get_profile_listSpecified = false; }
  
    private string _client_time;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_time
    {
      get { return _client_time; }
      set { _client_time = value; }
    }
    /// <summary>
    /// Enum values go out as varints in field 4; the list is fixed per instance and is filled with
    /// Add, not by assignment.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

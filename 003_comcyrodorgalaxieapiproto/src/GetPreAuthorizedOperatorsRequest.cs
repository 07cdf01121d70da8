/*
 * Request message with an optional session token, an optional nested GRequestContext and a list of
 * GDataOption values. The token reads as an empty string when absent and tracks presence through
 * session_tokenSpecified. The context is omitted while null, and the list is filled in place.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::System.ComponentModel;

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPreAuthorizedOperatorsRequest")]
  public class GetPreAuthorizedOperatorsRequest : global::ProtoBuf.IExtensible
  {
    public GetPreAuthorizedOperatorsRequest() {}
    
    /// <summary>
    /// Null means absent; assigning an empty string still marks the token as present.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token ?? ""; }
      set { _session_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_tokenSpecified
    {
      get { return _session_token != null; }
      // Only a change of presence has an effect: true on an absent token stores an empty string,
      // and false on a present one sets it back to null.
      set { if (value == (_session_token== null)) _session_token = value ? this.session_token : (string)null; }
    }
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }

    /// <summary>
    /// Declared before data_option but numbered 3; field numbers, not declaration order, identify
    /// fields on the wire.
    /// </summary>
    private GRequestContext _request_context = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GRequestContext request_context
    {
      get { return _request_context; }
      set { _request_context = value; }
    }

    /// <summary>
    /// Readonly list numbered 2; each enum value added is written as its own varint entry.
    /// </summary>
    private readonly List<GDataOption.Enum> _data_option = new List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

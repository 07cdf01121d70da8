/*
 * Request message carrying an optional session token and a list of GDataOption values. The token
 * uses the nullable-with-Specified pattern, so an unset token reads as an empty string but is not
 * serialized, and the list is created once and filled in place.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::System.ComponentModel;

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetOperatorWithSessionRequest")]
  public class GetOperatorWithSessionRequest : global::ProtoBuf.IExtensible
  {
    public GetOperatorWithSessionRequest() {}
    
    /// <summary>
    /// Optional, unlike the required identifiers in the other requests, so a message without a
    /// token still serializes; only session_tokenSpecified tells an absent token from an empty one.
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
      // Setting true while absent stores an empty token so it is sent; setting false drops a
      // stored token.
      set { if (value == (_session_token== null)) _session_token = value ? this.session_token : (string)null; }
    }
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }

    /// <summary>
    /// Created once and never replaced; callers add options directly to this list.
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

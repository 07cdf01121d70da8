/*
 * Requests a page of the most popular vibe channels. The required param (field 4) drives paging,
 * while session_token (field 1) and request_context (field 5) are optional. No field 2 or 3 is
 * declared, so such numbers from a sender end up in the extension object.
 */
namespace com.cyrodor.galaxie.api.proto
{
  using global::System;
  using ProtoBuf;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetVibeMostPopularChannelsRequest")]
  public partial class GetVibeMostPopularChannelsRequest : global::ProtoBuf.IExtensible
  {
    
    private string _session_token;
    private GRequestContext _request_context = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get {
        // Falls back to an empty string only for reading; the null backing field still keeps the
        // token off the wire.
        return _session_token ?? "";
      }

      set {
        _session_token = value;
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_tokenSpecified
    {
      get { return _session_token != null; }
      set {
        // Flips presence only when the requested state differs from the current one: turning it on
        // stores "" and turning it off stores null.
        if(value == (_session_token == null))
          _session_token = value ? this.session_token : (string)null;
      }
    }
  
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }
  
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GRequestContext request_context
    {
      get { return _request_context; }
      set { _request_context = value; }
    }
    private GPaginatedListQueryParam _param;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedListQueryParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

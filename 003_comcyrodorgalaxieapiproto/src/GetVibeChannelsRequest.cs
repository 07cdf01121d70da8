/*
 * Asks for a page of vibe channels filtered by selected tag ids. param (field 4) is the required
 * paging input and current_selected_tag_id (field 2) carries the tags; session_token,
 * request_context and add_suggestions_channels are optional. Each optional scalar keeps a nullable
 * backing field and a Specified, ShouldSerialize and Reset trio, so an unset value is left off the
 * wire while its getter still returns a default.
 */
namespace com.cyrodor.galaxie.api.proto
{
  using global::System;
  using ProtoBuf;
  using System.Collections.Generic;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetVibeChannelsRequest")]
  public partial class GetVibeChannelsRequest : global::ProtoBuf.IExtensible
  {
    
    private string _session_token;
    private GRequestContext _request_context = null;
    private readonly global::System.Collections.Generic.List<string> _current_selected_tag_id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get {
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
        // Presence toggle: setting true on a null token stores the getter's empty string, setting
        // false clears it, and setting the current state again does nothing.
        if(value == (_session_token == null))
          _session_token = value ? this.session_token : (string)null;
      }
    }
  
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }
  
    /// <summary>
    /// This is field 6 here, while the channel requests without tag ids use 5 for the same member,
    /// so each number must stay as written for peers that decode by number.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GRequestContext request_context
    {
      get { return _request_context; }
      set { _request_context = value; }
    }
    /// <summary>
    /// Repeated field 2, filled in place; the category-tags request carries the same ids in field
    /// 3.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"current_selected_tag_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> current_selected_tag_id
    {
      get { return _current_selected_tag_id; }
    }
  
    /// <summary>
    /// Required paging input; it is a reference with no default, so it stays null until assigned.
    /// </summary>
    private GPaginatedListQueryParam _param;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedListQueryParam param
    {
      get { return _param; }
      set { _param = value; }
    }

    private bool? _add_suggestions_channels;
    /// <summary>
    /// Unset reads as false through GetValueOrDefault. Assigning false still marks the field
    /// present and writes it, while never assigning leaves it off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"add_suggestions_channels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool add_suggestions_channels
    {
      get { return _add_suggestions_channels.GetValueOrDefault(); }
      set { _add_suggestions_channels = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool add_suggestions_channelsSpecified
    {
      get { return _add_suggestions_channels != null; }
      set {
        if(value == (_add_suggestions_channels == null))
          _add_suggestions_channels = value ? this.add_suggestions_channels : (bool?)null;
      }
    }
  
    private bool ShouldSerializeadd_suggestions_channels() { return add_suggestions_channelsSpecified; }
    private void Resetadd_suggestions_channels() { add_suggestions_channelsSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

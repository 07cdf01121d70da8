/*
 * Builds a request for vibe category tags. It holds an optional session token and request context,
 * the tag ids already selected, a list of data options and an optional prune flag. Optional
 * scalars use nullable backing fields so the message can tell "never set" from "set to the
 * default", and each has a Specified property plus the ShouldSerialize and Reset methods that
 * protobuf-net reads to decide what to write. The two lists are created once and exposed without
 * setters, so callers fill them in place.
 */
namespace com.cyrodor.galaxie.api.proto
{
  using global::System;
  using ProtoBuf;
  using System.Collections.Generic;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetVibeCategoryTagsRequest")]
  public partial class GetVibeCategoryTagsRequest : global::ProtoBuf.IExtensible
  {
    
    private string _session_token;
    private GRequestContext _request_context = null;
    private readonly global::System.Collections.Generic.List<string> _current_selected_tag_id = new global::System.Collections.Generic.List<string>();
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// Reading an unset token gives an empty string, but only a non-null backing field is written
    /// to the wire.
    /// </summary>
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
        // Acts only when presence changes. True on a null token stores the getter's value, an
        // empty string; false on a set token clears it to null. Any other call leaves the token
        // unchanged.
        if(value == (_session_token == null))
          _session_token = value ? this.session_token : (string)null;
      }
    }
  
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }
  
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"request_context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GRequestContext request_context
    {
      get { return _request_context; }
      set { _request_context = value; }
    }
    /// <summary>
    /// Repeated field 3: an empty list writes nothing, and deserialization appends to this same
    /// list instance.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"current_selected_tag_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> current_selected_tag_id
    {
      get { return _current_selected_tag_id; }
    }
  
    /// <summary>
    /// Each option is written as its integer enum value in varint form.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }

    private bool? _prune_empty_categories;
    /// <summary>
    /// An unset flag reads as true, so leaving it out means pruning; for example, setting
    /// prune_empty_categoriesSpecified to true on a fresh request stores true, not false.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"prune_empty_categories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool prune_empty_categories
    {
      get { return _prune_empty_categories ?? true; }
      set { _prune_empty_categories = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool prune_empty_categoriesSpecified
    {
      get { return _prune_empty_categories != null; }
      set {
        if(value == (_prune_empty_categories == null))
          _prune_empty_categories = value ? this.prune_empty_categories : (bool?)null;
      }
    }
  
    private bool ShouldSerializeprune_empty_categories() { return prune_empty_categoriesSpecified; }
    private void Resetprune_empty_categories() { prune_empty_categoriesSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Batches several metadata list queries under an optional session token and an optional request
 * context. The queries live in a read-only list that protobuf-net fills in place on read and
 * writes as repeated field 2. The token is sent only once assigned, and the context only when it
 * is not null.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"GetMetadataListsRequest")]
  public class GetMetadataListsRequest : IExtensible
  {
    private string _session_token;
    private GRequestContext _request_context = null;
    private readonly List<GMetadataListQuery> _query = new List<GMetadataListQuery>();
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name=@"session_token", DataFormat = DataFormat.Default)]
    public string session_token
    {
      // While unset, the token reads as an empty string but is not written. Setting
      // session_tokenSpecified to true on a new instance stores that empty string, so the token is
      // then sent.
      get { return _session_token ?? ""; }
      set { _session_token = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool session_tokenSpecified { get => _session_token != null; set { if (value == (_session_token == null)) _session_token = value ? session_token : (string)null; } }
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }

    /// <summary>
    /// Wire tags come from the ProtoMember numbers, not from declaration order, so request_context
    /// is tag 3 even though it is declared before query.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"request_context", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public GRequestContext request_context
    {
      get { return _request_context; }
      set { _request_context = value; }
    }

    [ProtoMember(2, Name=@"query", DataFormat = DataFormat.Default)]
    public List<GMetadataListQuery> query
    {
      get { return _query; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

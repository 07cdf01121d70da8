/*
 * Asks for a page of a paginated list identified by pagination_token, under the session in
 * session_token, moving as action directs. session_token, pagination_token and action are required
 * and always written. page_index is optional and is sent only once assigned or flagged as
 * specified.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"PaginationGetPageRequest")]
  public class PaginationGetPageRequest : IExtensible
  {
    private string _session_token;
    private string _pagination_token;
    /// <summary>
    /// In a new instance action holds CURRENT (0), so it is written as 0 unless it is changed.
    /// </summary>
    private GPaginationAction.Enum _action;
    private int? _page_index;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = DataFormat.Default)]
    public string session_token
    {
      get { return _session_token;}
      set { _session_token = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"pagination_token", DataFormat = DataFormat.Default)]
    public string pagination_token
    {
      get { return _pagination_token;}
      set { _pagination_token = value; }
    }

    [ProtoMember(3, IsRequired = true, Name=@"action", DataFormat = DataFormat.TwosComplement)]
    public GPaginationAction.Enum action
    {
      get { return _action;}
      set { _action = value; }
    }

    /// <summary>
    /// While unset, page_index reads as 0 and is omitted. Assigning any value, including 0, marks
    /// it as specified, so it is then sent as a fixed 32-bit int.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"page_index", DataFormat = DataFormat.FixedSize)]
    public int page_index
    {
      get { return _page_index ?? default(int); }
      set { _page_index = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool page_indexSpecified { get => _page_index != null; set { if (value == (_page_index == null)) _page_index = value ? page_index : (int?)null; } }
    private bool ShouldSerializepage_index() { return page_indexSpecified; }
    private void Resetpage_index() { page_indexSpecified = false; }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

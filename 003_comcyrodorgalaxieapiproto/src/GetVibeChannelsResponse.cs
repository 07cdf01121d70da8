/*
 * Returns one page of channels as a required GPaginatedList, a required can_select_more_tag flag
 * and an optional perfect_match_count. The count uses a nullable backing field, so a reader can
 * tell a count of 0 that was sent from one that was never sent.
 */
namespace com.cyrodor.galaxie.api.proto
{
  using global::System;
  using ProtoBuf;
  using System.Collections.Generic;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetVibeChannelsResponse")]
  public partial class GetVibeChannelsResponse : global::ProtoBuf.IExtensible
  {
    
    private GPaginatedList _list;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedList list
    {
      get { return _list; }
      set { _list = value; }
    }
  
    private bool _can_select_more_tag;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"can_select_more_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool can_select_more_tag
    {
      get { return _can_select_more_tag; }
      set { _can_select_more_tag = value; }
    }

    private int? _perfect_match_count;
    /// <summary>
    /// Written as a plain varint (TwosComplement), so a negative count would take ten bytes;
    /// GetValueOrDefault turns an absent count into 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"perfect_match_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int perfect_match_count
    {
      get { return _perfect_match_count.GetValueOrDefault(); }
      set { _perfect_match_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool perfect_match_countSpecified
    {
      get { return _perfect_match_count != null; }
      set {
        // Setting true when absent stores 0 and marks the count present; setting false drops any
        // value, so a count of 7 becomes absent and reads back as 0.
        if(value == (_perfect_match_count == null))
          _perfect_match_count = value ? this.perfect_match_count : (int?)null;
      }
    }
  
    private bool ShouldSerializeperfect_match_count() { return perfect_match_countSpecified; }
    private void Resetperfect_match_count() { perfect_match_countSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

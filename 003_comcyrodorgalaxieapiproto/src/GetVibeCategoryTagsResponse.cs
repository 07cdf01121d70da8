/*
 * Returns GVibeCategory entries in repeated field 1, together with a required can_select_more_tag
 * flag in field 2.
 */
namespace com.cyrodor.galaxie.api.proto
{
  using global::System;
  using ProtoBuf;
  using System.Collections.Generic;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetVibeCategoryTagsResponse")]
  public partial class GetVibeCategoryTagsResponse : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Created once and never replaced. An empty list is valid and writes no field 1 entries, and
    /// deserialization adds to it in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GVibeCategory> _category = new global::System.Collections.Generic.List<GVibeCategory>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<GVibeCategory> category
    {
      get { return _category; }
    }
  
    private bool _can_select_more_tag;
    /// <summary>
    /// Required, so the flag is written even when it is false.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"can_select_more_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool can_select_more_tag
    {
      get { return _can_select_more_tag; }
      set { _can_select_more_tag = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

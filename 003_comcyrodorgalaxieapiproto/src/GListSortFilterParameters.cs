/*
 * Carries optional sort and filter settings for a list request as a protocol buffer message for
 * protobuf-net. Each of the three fields is held in a nullable backing field, so "never set" stays
 * distinct from any value. The getter falls back to a default, and the matching Specified flag
 * reports or clears presence. ShouldSerialize and Reset, found by name, make sure only set fields
 * get written.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.cyrodor.galaxie.api.proto
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GListSortFilterParameters")]
  public class GListSortFilterParameters : global::ProtoBuf.IExtensible
  {
    public GListSortFilterParameters(){}
    
    /// <summary>
    /// Null means unset. Reading sort_order then yields ASCENDING but nothing is written, while
    /// assigning ASCENDING explicitly makes the field present and serialized.
    /// </summary>
    private GSortOrder.Enum? _sort_order;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sort_order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GSortOrder.Enum sort_order
    {
      get { return _sort_order ?? GSortOrder.Enum.ASCENDING; }
      set { _sort_order = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sort_orderSpecified
    {
      get { return _sort_order != null; }
      // Only acts when the request changes presence. True on an unset field stores the current
      // default (ASCENDING), and false on a set field nulls it; true on a set field or false on an
      // unset one leaves it alone.
      set { if (value == (_sort_order == null)) _sort_order = value ? this.sort_order : (GSortOrder.Enum?)null; }
    }
    private bool ShouldSerializesort_order() { return sort_orderSpecified; }
    private void Resetsort_order() { sort_orderSpecified = false; }
    
    private GSortCriteria.Enum? _sort_criteria;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sort_criteria", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GSortCriteria.Enum sort_criteria
    {
      get { return _sort_criteria ?? GSortCriteria.Enum.POPULARITY; }
      set { _sort_criteria = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sort_criteriaSpecified
    {
      get { return _sort_criteria != null; }
      // Same presence rule; switching it on when no value was set stores POPULARITY.
      set { if (value == (_sort_criteria == null)) _sort_criteria = value ? this.sort_criteria : (GSortCriteria.Enum?)null; }
    }
    private bool ShouldSerializesort_criteria() { return sort_criteriaSpecified; }
    private void Resetsort_criteria() { sort_criteriaSpecified = false; }
    
    private string _first_character_filter;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"first_character_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string first_character_filter
    {
      // An unset filter reads as an empty string, so callers can tell unset from empty only
      // through first_character_filterSpecified.
      get { return _first_character_filter ?? ""; }
      set { _first_character_filter = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool first_character_filterSpecified
    {
      get { return _first_character_filter != null; }
      set { if (value == (_first_character_filter == null)) _first_character_filter = value ? this.first_character_filter : (string)null; }
    }
    private bool ShouldSerializefirst_character_filter() { return first_character_filterSpecified; }
    private void Resetfirst_character_filter() { first_character_filterSpecified = false; }
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

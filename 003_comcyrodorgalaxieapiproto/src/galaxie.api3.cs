/*
 * Defines message classes that protobuf-net maps to numbered fields through their attributes,
 * covering a paged result list and the query that asks for one, mailing-list subscription flags,
 * several code lists, a named byte payload and session-end timing. Each optional scalar has a
 * nullable or null backing field plus a Specified, ShouldSerialize and Reset trio, so an unset
 * value reads as a default but is not written. Repeated fields are readonly lists that
 * deserialization fills in place. Each class keeps an extension object that holds fields this code
 * does not recognise. No call order is needed beyond setting required members before writing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  /// <summary>
  /// Holds one page of items together with paging state: total count, a token, previous and next
  /// page flags, an optional id and the current page number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPaginatedList")]
  public class GPaginatedList : global::ProtoBuf.IExtensible
  {
    private int _number_of_results;
    private string _token;
    private bool _hasPreviousPage;
    private bool _hasNextPage;
    /// <summary>
    /// Null means the optional id is absent, which is distinct from an empty string that was set on
    /// purpose.
    /// </summary>
    private string _id = null;
    private int _current_page;
    /// <summary>
    /// Created once and never replaced, so item is never null; deserializing into an existing
    /// instance adds to whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GPaginatedListItem> _item = new global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GPaginatedListItem>();

    /// <summary>
    /// Has no setter, so protobuf-net adds decoded elements to the existing list. Each element goes
    /// on the wire under tag 1, and list order is kept.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GPaginatedListItem> item
    {
      get { return _item; }
    }
  
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative count such as -1 takes ten bytes;
    /// IsRequired makes the value get written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"number_of_results", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number_of_results
    {
      get { return _number_of_results; }
      set { _number_of_results = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string token
    {
      get { return _token; }
      set { _token = value; }
    }

    /// <summary>
    /// Tags are 1, 2, 3, then 7 through 10; the wire identifies fields by these numbers, not by
    /// their order in the class, so changing one breaks compatibility with peers that use the same
    /// numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"hasPreviousPage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool hasPreviousPage
    {
      get { return _hasPreviousPage; }
      set { _hasPreviousPage = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"hasNextPage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool hasNextPage
    {
      get { return _hasNextPage; }
      set { _hasNextPage = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      // Returns "" when unset, so this getter alone cannot tell an absent id from an empty one;
      // idSpecified makes that distinction.
      get { return _id ?? ""; }
      set { _id = value; }
    }
    #region XmlSerializeSupport
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      // Acts only when the requested state differs from the current one: setting true while _id is
      // null stores this.id, which is "", so the field becomes present and empty. Setting false
      // clears it to null. Setting the same state again does nothing.
      set { if (value == (_id== null)) _id = value ? this.id : (string)null; }
    }
    /// <summary>
    /// ShouldSerialize plus the member name is the convention serializers check before writing a
    /// member, so an unset id is skipped.
    /// </summary>
    private bool ShouldSerializeid() { return idSpecified; }
    /// <summary>
    /// Reset plus the member name is the System.ComponentModel convention for returning a member to
    /// its unset state; here it clears _id to null.
    /// </summary>
    private void Resetid() { idSpecified = false; }
    #endregion
  
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"current_page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int current_page
    {
      get { return _current_page; }
      set { _current_page = value; }
    }

    /// <summary>
    /// Holds unknown fields read from the wire so they survive a read-then-write round trip; it
    /// stays null until something asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net, which creates the extension store on first use only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes a list request: limits, paging, sort settings, data options, client time, list id, a
  /// first-character filter, a sort column and a song filter. Only client_time is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPaginatedListQueryParam")]
  public class GPaginatedListQueryParam : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nullable backing fields record whether each optional number or enum was set, apart from the
    /// value the getter reports.
    /// </summary>
    private int? _max_items_to_get;
    private int? _page_size;
    private com.cyrodor.galaxie.api.proto.GSortOrder.Enum? _sort_order;
    private com.cyrodor.galaxie.api.proto.GSortCriteria.Enum? _sort_criteria;
    private com.cyrodor.galaxie.api.proto.GRequestDetail _request_detail = null;
    private readonly global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GDataOption.Enum>();
    private string _client_time;
    private string _list_id;
    private int? _start_page;
    private string _first_character_filter;
    private com.cyrodor.galaxie.api.proto.GSortColumn.Enum? _sort_column;
    private com.cyrodor.galaxie.api.proto.KaraokeSongFilter _filter = null;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"max_items_to_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_items_to_get
    {
      // Reads 0 when unset, so a caller that reads the property cannot tell "not sent" from an
      // explicit 0.
      get { return _max_items_to_get ?? default(int); }
      set { _max_items_to_get = value; }
    }
    #region XmlSerializeSupport
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_items_to_getSpecified
    {
      get { return _max_items_to_get != null; }
      // For example, on a new instance max_items_to_getSpecified = true finds the field null and
      // stores this.max_items_to_get, which is 0. From then on 0 is written, where before nothing
      // was.
      set { if (value == (_max_items_to_get == null)) _max_items_to_get = value ? this.max_items_to_get : (int?)null; }
    }
    private bool ShouldSerializemax_items_to_get() { return max_items_to_getSpecified; }
    private void Resetmax_items_to_get() { max_items_to_getSpecified = false; }
    #endregion

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int page_size
    {
      get { return _page_size ?? default(int); }
      set { _page_size = value; }
    }
    #region XmlSerializeSupport
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool page_sizeSpecified
    {
      get { return _page_size != null; }
      set { if (value == (_page_size == null)) _page_size = value ? this.page_size : (int?)null; }
    }
    private bool ShouldSerializepage_size() { return page_sizeSpecified; }
    private void Resetpage_size() { page_sizeSpecified = false; }
    #endregion

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sort_order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.cyrodor.galaxie.api.proto.GSortOrder.Enum sort_order
    {
      // Reports ASCENDING when unset, but nothing is written unless a value was assigned or
      // sort_orderSpecified was set.
      get { return _sort_order ?? com.cyrodor.galaxie.api.proto.GSortOrder.Enum.ASCENDING; }
      set { _sort_order = value; }
    }
    #region XmlSerializeSupport
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sort_orderSpecified
    {
      get { return _sort_order != null; }
      // Setting true on an unset field pins the reported default, ASCENDING, as an explicit value
      // that will be serialized.
      set { if (value == (_sort_order == null)) _sort_order = value ? this.sort_order : (com.cyrodor.galaxie.api.proto.GSortOrder.Enum?)null; }
    }
    private bool ShouldSerializesort_order() { return sort_orderSpecified; }
    private void Resetsort_order() { sort_orderSpecified = false; }
    #endregion

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sort_criteria", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.cyrodor.galaxie.api.proto.GSortCriteria.Enum sort_criteria
    {
      // Reports ALPHABETICAL when unset; as with sort_order, that default is not put on the wire.
      get { return _sort_criteria ?? com.cyrodor.galaxie.api.proto.GSortCriteria.Enum.ALPHABETICAL; }
      set { _sort_criteria = value; }
    }
    #region XmlSerializeSupport
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sort_criteriaSpecified
    {
      get { return _sort_criteria != null; }
      set { if (value == (_sort_criteria == null)) _sort_criteria = value ? this.sort_criteria : (com.cyrodor.galaxie.api.proto.GSortCriteria.Enum?)null; }
    }
    private bool ShouldSerializesort_criteria() { return sort_criteriaSpecified; }
    private void Resetsort_criteria() { sort_criteriaSpecified = false; }
    #endregion

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"request_detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.cyrodor.galaxie.api.proto.GRequestDetail request_detail
    {
      get { return _request_detail; }
      set { _request_detail = value; }
    }

    /// <summary>
    /// Not marked packed, so each option is written as its own tag-6 varint; duplicates and order
    /// are kept as added.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }

    /// <summary>
    /// The only required member of this class, so it is written on every serialization.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"client_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_time
    {
      get { return _client_time; }
      set { _client_time = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"list_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string list_id
    {
      // Reports "" when unset; list_idSpecified tells whether a list id was actually supplied.
      get { return _list_id ?? ""; }
      set { _list_id = value; }
    }
    #region XmlSerializeSupport
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool list_idSpecified
    {
      get { return _list_id != null; }
      set { if (value == (_list_id== null)) _list_id = value ? this.list_id : (string)null; }
    }
    private bool ShouldSerializelist_id() { return list_idSpecified; }
    private void Resetlist_id() { list_idSpecified = false; }
    #endregion

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"start_page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int start_page
    {
      get { return _start_page ?? default(int); }
      set { _start_page = value; }
    }
    #region XmlSerializeSupport
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_pageSpecified
    {
      get { return _start_page != null; }
      // Same toggle as the other Specified setters: turning it on for an unset start_page stores 0
      // as an explicit value.
      set { if (value == (_start_page == null)) _start_page = value ? this.start_page : (int?)null; }
    }
    private bool ShouldSerializestart_page() { return start_pageSpecified; }
    private void Resetstart_page() { start_pageSpecified = false; }
    #endregion

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"first_character_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string first_character_filter
    {
      // Assigning "" is not the same as leaving it unset: "" makes first_character_filterSpecified
      // true, and an empty string is then written under tag 10.
      get { return _first_character_filter ?? ""; }
      set { _first_character_filter = value; }
    }
    #region XmlSerializeSupport
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool first_character_filterSpecified
    {
      get { return _first_character_filter != null; }
      set { if (value == (_first_character_filter== null)) _first_character_filter = value ? this.first_character_filter : (string)null; }
    }
    private bool ShouldSerializefirst_character_filter() { return first_character_filterSpecified; }
    private void Resetfirst_character_filter() { first_character_filterSpecified = false; }
    #endregion

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sort_column", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.cyrodor.galaxie.api.proto.GSortColumn.Enum sort_column
    {
      // When unset, falls back to the zero value of GSortColumn.Enum rather than to a named
      // member.
      get { return _sort_column ?? default(com.cyrodor.galaxie.api.proto.GSortColumn.Enum); }
      set { _sort_column = value; }
    }
    #region XmlSerializeSupport
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sort_columnSpecified
    {
      get { return _sort_column != null; }
      set { if (value == (_sort_column == null)) _sort_column = value ? this.sort_column : (com.cyrodor.galaxie.api.proto.GSortColumn.Enum?)null; }
    }
    private bool ShouldSerializesort_column() { return sort_columnSpecified; }
    private void Resetsort_column() { sort_columnSpecified = false; }
    #endregion

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.cyrodor.galaxie.api.proto.KaraokeSongFilter filter
    {
      get { return _filter; }
      set { _filter = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds no data fields; it only scopes the nested Enum, which other messages use as
  /// GMarketingMailingListName.Enum.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMarketingMailingListName")]
  public class GMarketingMailingListName : global::ProtoBuf.IExtensible
  {

  
    /// <summary>
    /// Values go on the wire as their numbers, so the Value in each ProtoEnum must stay equal to
    /// the C# constant and must not be renumbered.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
      [global::ProtoBuf.ProtoEnum(Name=@"GALAXIE_NEWSLETTER", Value=0)]
      GALAXIE_NEWSLETTER = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"GALAXIE_SPECIAL_OFFERS", Value=1)]
      GALAXIE_SPECIAL_OFFERS = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"TKC_NEWSLETTER", Value=2)]
      TKC_NEWSLETTER = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"TKC_SPECIAL_OFFERS", Value=3)]
      TKC_SPECIAL_OFFERS = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"SD_3RD_PARTY_NEW_AND_OFFERS", Value=4)]
      SD_3RD_PARTY_NEW_AND_OFFERS = 4
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs one mailing-list name with a subscription flag. Both fields are required, so a default
  /// instance still writes list 0 and false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMarketingMailingListSubcriptionInfo")]
  public class GMarketingMailingListSubcriptionInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An enum field that was never assigned holds 0, which is GALAXIE_NEWSLETTER, so an unset name
    /// cannot be told apart from that list.
    /// </summary>
    private com.cyrodor.galaxie.api.proto.GMarketingMailingListName.Enum _marketing_mailing_list_name;
    private bool _isSubscribed;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"marketing_mailing_list_name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.cyrodor.galaxie.api.proto.GMarketingMailingListName.Enum marketing_mailing_list_name
    {
      get { return _marketing_mailing_list_name; }
      set { _marketing_mailing_list_name = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isSubscribed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSubscribed
    {
      get { return _isSubscribed; }
      set { _isSubscribed = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps the nested login-type Enum; the class carries no fields of its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GLoginType")]
  public class GLoginType : global::ProtoBuf.IExtensible
  {
  
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
      [global::ProtoBuf.ProtoEnum(Name=@"FACEBOOK", Value=0)]
      FACEBOOK = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"USERNAME_PASSWORD", Value=1)]
      USERNAME_PASSWORD = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"GUEST_MODE", Value=2)]
      GUEST_MODE = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"APPLE", Value=3)]
      APPLE = 3
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs a required name string with a repeated list of GMapEntry items, and also scopes a nested
  /// Enum of feature kinds.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GFeature")]
  public class GFeature : global::ProtoBuf.IExtensible
  {
    private string _name;
    /// <summary>
    /// Readonly and created eagerly, so map_entry is never null. Entries with the same key are kept
    /// as separate list items, because a List does no de-duplication.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GMapEntry> _map_entry = new global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GMapEntry>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"map_entry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.cyrodor.galaxie.api.proto.GMapEntry> map_entry
    {
      get { return _map_entry; }
    }

  
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
      [global::ProtoBuf.ProtoEnum(Name=@"UNDEFINED", Value=0)]
      UNDEFINED = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"VIBE", Value=1)]
      VIBE = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"META_CHANNEL", Value=2)]
      META_CHANNEL = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"MIX_CHANNEL", Value=3)]
      MIX_CHANNEL = 3
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a required name string and a required opaque byte payload; nothing in this class
  /// reads, checks or decodes either one.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMessage")]
  public class GMessage : global::ProtoBuf.IExtensible
  {
    private string _message_name;
    private byte[] _message_bytes;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"message_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message_name
    {
      get { return _message_name; }
      set { _message_name = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"message_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] message_bytes
    {
      // Returns the stored array itself, not a copy, so changes made through the returned array
      // show up in this message and in what it writes next.
      get { return _message_bytes; }
      set { _message_bytes = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps the nested purchase-status Enum; BUYABLE, at 0, is what an unassigned field of this type
  /// holds.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPurchaseStatus")]
  public class GPurchaseStatus : global::ProtoBuf.IExtensible
  {
  
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
      [global::ProtoBuf.ProtoEnum(Name=@"BUYABLE", Value=0)]
      BUYABLE = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"IN_CART", Value=1)]
      IN_CART = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"IN_LIBRARY", Value=2)]
      IN_LIBRARY = 2
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps the nested asset-access Enum; NONE is 0, so an access field that was never assigned
  /// reads as NONE.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GAssetAccess")]
  public class GAssetAccess : global::ProtoBuf.IExtensible
  {
  
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"IN_SUBSCRIPTION", Value=1)]
      IN_SUBSCRIPTION = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"PURCHASED", Value=2)]
      PURCHASED = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"SHOWCASE", Value=3)]
      SHOWCASE = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"SAMPLE", Value=4)]
      SAMPLE = 4
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps the nested referrer Enum with two values, 0 and 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GReferrer")]
  public class GReferrer : global::ProtoBuf.IExtensible
  {
  
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
      [global::ProtoBuf.ProtoEnum(Name=@"CYRODOR", Value=0)]
      CYRODOR = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"SMC", Value=1)]
      SMC = 1
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both fields are required. associated_referrer is always written and reads CYRODOR (0) when
  /// never assigned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GKaraokeParameter")]
  public class GKaraokeParameter : global::ProtoBuf.IExtensible
  {
    private string _selected_file_format;
    private com.cyrodor.galaxie.api.proto.GReferrer.Enum _associated_referrer;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"selected_file_format", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string selected_file_format
    {
      get { return _selected_file_format; }
      set { _selected_file_format = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"associated_referrer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.cyrodor.galaxie.api.proto.GReferrer.Enum associated_referrer
    {
      get { return _associated_referrer; }
      set { _associated_referrer = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds the end-of-session duration plus two optional time strings. Tags here start at 2, and
  /// that numbering must be kept as it is.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSessionEndParameters")]
  public class GSessionEndParameters : global::ProtoBuf.IExtensible
  {
    private int _duration_sec;
    private string _current_time = null;
    private string _event_time = null;

    /// <summary>
    /// Required and TwosComplement, so a duration of 0 is still written, and a negative duration
    /// takes a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"duration_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int duration_sec
    {
      get { return _duration_sec; }
      set { _duration_sec = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"current_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string current_time
    {
      // Returns "" when unset; current_timeSpecified tells whether a time was actually supplied.
      get { return _current_time ?? ""; }
      set { _current_time = value; }
    }
    #region XmlSerializeSupport
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool current_timeSpecified
    {
      get { return _current_time != null; }
      set { if (value == (_current_time== null)) _current_time = value ? this.current_time : (string)null; }
    }
    private bool ShouldSerializecurrent_time() { return current_timeSpecified; }
    private void Resetcurrent_time() { current_timeSpecified = false; }
    #endregion

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"event_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string event_time
    {
      get { return _event_time ?? ""; }
      set { _event_time = value; }
    }
    #region XmlSerializeSupport
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool event_timeSpecified
    {
      get { return _event_time != null; }
      // Setting this true on an unset event_time stores "" as an explicit value; setting it false
      // drops the field back to null, and nothing is written for it.
      set { if (value == (_event_time== null)) _event_time = value ? this.event_time : (string)null; }
    }
    private bool ShouldSerializeevent_time() { return event_timeSpecified; }
    private void Resetevent_time() { event_timeSpecified = false; }
    #endregion

    /// <summary>
    /// Keeps unrecognised fields of a session-end message so that re-serializing does not lose
    /// them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

/*
 * Declares protobuf-net message contracts for code-based device pairing, QR-code device
 * authentication, recommendation queries, cart reads and edits, and a payment-status query. Each
 * request carries a session token plus parameters, and each response wraps a result. The three
 * cart requests share GCartItemPaginatorParams and the three cart responses share GCart, so
 * editing either shared type changes every message that embeds it. Repeated fields live in
 * read-only lists that the serializer fills in place. Optional scalars pair a nullable backing
 * field with a Specified flag that decides whether they are written. Fields this contract does not
 * know are kept in a private extension object so they survive a round trip.
 */
namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Only the field numbers reach the wire, while the Name values feed generated schema text.
  /// Renumbering a member therefore breaks exchange with existing peers, but renaming a C# property
  /// does not.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PairingGetCodeRequest")]
  public class PairingGetCodeRequest : global::ProtoBuf.IExtensible  {
    
    /// <summary>
    /// Backing store for a required field. IsRequired = true makes protobuf-net write the member
    /// even when it holds a default value, instead of omitting it.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    /// <summary>
    /// The list is created once and exposed without a setter. Callers populate it with Add, and
    /// deserialization appends decoded elements to this same instance. Merging into an object that
    /// already has items therefore extends the list rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    /// <summary>
    /// TwosComplement writes each enum element as a plain varint of its numeric value. An empty
    /// list produces no field-2 entries at all.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
  
    /// <summary>
    /// Stays null until a field unknown to this contract arrives during deserialization, or until
    /// GetExtensionObject is called with createIfMissing true. It then holds those unknown bytes so
    /// that re-serializing the object writes them back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it can only be reached through an IExtensible
    /// reference. It passes the field by ref, which lets the Extensible helper create and store the
    /// extension object lazily on first demand.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response to PairingGetCodeRequest. It returns a code string, any number of images, and a
  /// remaining time.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PairingGetCodeResponse")]
  public class PairingGetCodeResponse : global::ProtoBuf.IExtensible  {
    
    private string _code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }

    /// <summary>
    /// Holds zero or more GImage messages under field 2. Like every read-only list here, it is
    /// never null, so readers can enumerate it without a null check.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GImage> _qr_code_image = new global::System.Collections.Generic.List<GImage>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"qr_code_image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GImage> qr_code_image
    {
      get { return _qr_code_image; }
    }

    /// <summary>
    /// Encoded as a standard int32 varint. Because the field is required, a value of 0 is still
    /// written. A negative value would take ten bytes on the wire, since int32 varints sign-extend
    /// to 64 bits.
    /// </summary>
    private int _remaining_time_sec;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"remaining_time_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remaining_time_sec
    {
      get { return _remaining_time_sec; }
      set { _remaining_time_sec = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two required strings, numbered 1 and 2, form the whole request. The reply is the single flag
  /// in AuthenticateDeviceQrCodeResponse.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuthenticateDeviceQrCodeRequest")]
  public class AuthenticateDeviceQrCodeRequest : global::ProtoBuf.IExtensible  {
    
    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    private string _qr_code;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"qr_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string qr_code
    {
      get { return _qr_code; }
      set { _qr_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuthenticateDeviceQrCodeResponse")]
  public class AuthenticateDeviceQrCodeResponse : global::ProtoBuf.IExtensible  {
    
    /// <summary>
    /// The field is required, so false is written explicitly rather than left out. A reader of this
    /// message therefore always finds field 1 present.
    /// </summary>
    private bool _success;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no serialized members of its own and only scopes the nested enum. Its payload is therefore
  /// empty apart from any extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GRecommendationListType")]
  public class GRecommendationListType : global::ProtoBuf.IExtensible  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  #region Nested Types
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      /// <summary>
      /// No member is numbered 0, so default(Enum) equals 0 and matches no name. This is why
      /// GetRecommendationsRequest.response_list_type falls back to FLAT explicitly rather than to
      /// the type default.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"FLAT", Value=1)]
      FLAT = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GROUPED", Value=2)]
      GROUPED = 2
    }
  
  #endregion
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRecommendationsRequest")]
  public class GetRecommendationsRequest : global::ProtoBuf.IExtensible  {
    
    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    /// <summary>
    /// A required nested message built from GPaginatedListQueryParam. It starts out null on a new
    /// instance and must be assigned by the caller.
    /// </summary>
    private GPaginatedListQueryParam _param;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedListQueryParam param
    {
      get { return _param; }
      set { _param = value; }
    }

    /// <summary>
    /// Optional string: a null backing field means "not set", and in that case the field is not
    /// written.
    /// </summary>
    private string _highlight_opening_tag;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"highlight_opening_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string highlight_opening_tag
    {
      // The getter never returns null. Reading "" therefore cannot tell an unset value from an
      // explicit empty string; use highlight_opening_tagSpecified for that.
      get { return _highlight_opening_tag ?? ""; }
      set { _highlight_opening_tag = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) hide this helper flag from XmlSerializer and from designer
    /// property grids. It exists only to control whether the value is present.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool highlight_opening_tagSpecified
    {
      get { return _highlight_opening_tag != null; }
      // The setter acts only when the requested state differs from the current one. For example,
      // setting true on a fresh instance stores the getter's fallback "", so an empty string is
      // then written as field 3. Setting false on a set value nulls it, and a redundant assignment
      // does nothing.
      set { if (value == (_highlight_opening_tag == null)) _highlight_opening_tag = value ? highlight_opening_tag : (string)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset methods by naming convention, even when they
    /// are private. The first decides whether field 3 is emitted, and the second clears the value
    /// back to "unset".
    /// </summary>
    private bool ShouldSerializehighlight_opening_tag() { return highlight_opening_tagSpecified; }
    private void Resethighlight_opening_tag() { highlight_opening_tagSpecified = false; }

    /// <summary>
    /// Field 4 follows the same nullable-plus-Specified pattern as field 3. It keeps an independent
    /// state, so either tag can be sent without the other.
    /// </summary>
    private string _highlight_closing_tag;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"highlight_closing_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string highlight_closing_tag
    {
      get { return _highlight_closing_tag ?? ""; }
      set { _highlight_closing_tag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool highlight_closing_tagSpecified
    {
      get { return _highlight_closing_tag != null; }
      set { if (value == (_highlight_closing_tag == null)) _highlight_closing_tag = value ? highlight_closing_tag : (string)null; }
    }
    private bool ShouldSerializehighlight_closing_tag() { return highlight_closing_tagSpecified; }
    private void Resethighlight_closing_tag() { highlight_closing_tagSpecified = false; }

    /// <summary>
    /// Stored as a nullable enum so that "not set" can be told apart from an explicit FLAT.
    /// Assigning through the property, even assigning FLAT, marks the field as specified.
    /// </summary>
    private GRecommendationListType.Enum? _response_list_type;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"response_list_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GRecommendationListType.Enum response_list_type
    {
      // With nothing stored, the getter reports FLAT (value 1), yet nothing is serialized. Set
      // response_list_typeSpecified = true, or assign a value, to force FLAT onto the wire.
      get { return _response_list_type ?? GRecommendationListType.Enum.FLAT; }
      set { _response_list_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool response_list_typeSpecified
    {
      get { return _response_list_type != null; }
      set { if (value == (_response_list_type == null)) _response_list_type = value ? response_list_type : (GRecommendationListType.Enum?)null; }
    }
    private bool ShouldSerializeresponse_list_type() { return response_list_typeSpecified; }
    private void Resetresponse_list_type() { response_list_typeSpecified = false; }

    /// <summary>
    /// Follows the same optional pattern. When unset, reads return RECOMMENDED_SONGS_FOR_USER, but
    /// field 6 is omitted from the output.
    /// </summary>
    private GRecommendationType.Enum? _recommendation_type;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"recommendation_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GRecommendationType.Enum recommendation_type
    {
      get { return _recommendation_type ?? GRecommendationType.Enum.RECOMMENDED_SONGS_FOR_USER; }
      set { _recommendation_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool recommendation_typeSpecified
    {
      get { return _recommendation_type != null; }
      // Turning the flag on while nothing is stored copies the getter's fallback into the backing
      // field. After that, RECOMMENDED_SONGS_FOR_USER is written explicitly as field 6.
      set { if (value == (_recommendation_type == null)) _recommendation_type = value ? recommendation_type : (GRecommendationType.Enum?)null; }
    }
    private bool ShouldSerializerecommendation_type() { return recommendation_typeSpecified; }
    private void Resetrecommendation_type() { recommendation_typeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRecommendationsResponse")]
  public class GetRecommendationsResponse : global::ProtoBuf.IExtensible  {
    
    /// <summary>
    /// The only member of the response. It is required and holds the page of results as a
    /// GPaginatedList.
    /// </summary>
    private GPaginatedList _list;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginatedList list
    {
      get { return _list; }
      set { _list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCartItemSortCriteria")]
  public class GCartItemSortCriteria : global::ProtoBuf.IExtensible  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  #region Nested Types
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      /// <summary>
      /// DATE_ADDED is numbered 0 and is therefore the C# default. A new GCartItemPaginatorParams
      /// holds it in sort_criteria until it is changed, and since that field is required, 0 is
      /// written.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"DATE_ADDED", Value=0)]
      DATE_ADDED = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_NAME", Value=1)]
      ARTIST_NAME = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GENRE", Value=2)]
      GENRE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LANGUAGE", Value=3)]
      LANGUAGE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RELEASE_YEAR", Value=4)]
      RELEASE_YEAR = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TITLE", Value=5)]
      TITLE = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DISCOUNTED_PRICE", Value=6)]
      DISCOUNTED_PRICE = 6
    }
  
  #endregion
  }

  /// <summary>
  /// Cart state returned by the get, add and remove responses. It combines a paginated item list,
  /// per-group lists, an item count, money totals and several kinds of discount lists.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCart")]
  public class GCart : global::ProtoBuf.IExtensible  {
    
    /// <summary>
    /// Optional message field with an explicit null default. While it is null, field 1 is left out
    /// of the output.
    /// </summary>
    private GPaginatedList _paginated_list = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"paginated_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedList paginated_list
    {
      get { return _paginated_list; }
      set { _paginated_list = value; }
    }

    /// <summary>
    /// Declared second but numbered 11. The field number, not the declaration order, identifies it
    /// on the wire and fixes where protobuf-net places it when writing in field-number order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GPaginatedList> _individual_paginated_list = new global::System.Collections.Generic.List<GPaginatedList>();
    [global::ProtoBuf.ProtoMemberAttribute(11, Name=@"individual_paginated_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GPaginatedList> individual_paginated_list
    {
      get { return _individual_paginated_list; }
    }

    /// <summary>
    /// Required int32 count. Nothing here ties it to the number of entries in the lists above; the
    /// value is whatever the sender put in.
    /// </summary>
    private int _nb_item;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nb_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nb_item
    {
      get { return _nb_item; }
      set { _nb_item = value; }
    }

    /// <summary>
    /// Three required GMoney fields, numbered 3 to 5. No arithmetic between subtotal, total and
    /// discount_total is performed or checked in this class.
    /// </summary>
    private GMoney _subtotal;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"subtotal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GMoney subtotal
    {
      get { return _subtotal; }
      set { _subtotal = value; }
    }

    private GMoney _total;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GMoney total
    {
      get { return _total; }
      set { _total = value; }
    }

    private GMoney _discount_total;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"discount_total", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GMoney discount_total
    {
      get { return _discount_total; }
      set { _discount_total = value; }
    }

    /// <summary>
    /// Fields 6 to 9 are four separate GDiscount lists that share one element type. Putting a
    /// discount in the wrong list compiles without error, and only the field number tells the lists
    /// apart on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDiscount> _discount_available = new global::System.Collections.Generic.List<GDiscount>();
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"discount_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GDiscount> discount_available
    {
      get { return _discount_available; }
    }

    private readonly global::System.Collections.Generic.List<GDiscount> _discount_used = new global::System.Collections.Generic.List<GDiscount>();
    [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"discount_used", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GDiscount> discount_used
    {
      get { return _discount_used; }
    }

    private readonly global::System.Collections.Generic.List<GDiscount> _discount_remaining = new global::System.Collections.Generic.List<GDiscount>();
    [global::ProtoBuf.ProtoMemberAttribute(8, Name=@"discount_remaining", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GDiscount> discount_remaining
    {
      get { return _discount_remaining; }
    }

    private readonly global::System.Collections.Generic.List<GDiscount> _discount_song_gift = new global::System.Collections.Generic.List<GDiscount>();
    [global::ProtoBuf.ProtoMemberAttribute(9, Name=@"discount_song_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GDiscount> discount_song_gift
    {
      get { return _discount_song_gift; }
    }

    /// <summary>
    /// Optional single discount with an explicit null default. It is written as field 10 only when
    /// it is non-null.
    /// </summary>
    private GDiscount _coupon_discount = null;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"coupon_discount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GDiscount coupon_discount
    {
      get { return _coupon_discount; }
      set { _coupon_discount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shared paging and filtering parameters, embedded as a required field in each of
  /// CartGetRequest, CartAddItemRequest and CartRemoveItemRequest.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCartItemPaginatorParams")]
  public class GCartItemPaginatorParams : global::ProtoBuf.IExtensible  {
    
    private GPaginationParams _pagination_params;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"pagination_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginationParams pagination_params
    {
      get { return _pagination_params; }
      set { _pagination_params = value; }
    }

    /// <summary>
    /// A non-nullable required enum, so it always has a value and is always written. A new instance
    /// carries DATE_ADDED (0).
    /// </summary>
    private GCartItemSortCriteria.Enum _sort_criteria;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"sort_criteria", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GCartItemSortCriteria.Enum sort_criteria
    {
      get { return _sort_criteria; }
      set { _sort_criteria = value; }
    }

    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }

    /// <summary>
    /// Repeated item-type filter. Each GItemType value in the list is written as its own varint
    /// entry, and an empty list writes nothing for field 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GItemType.Enum> _item_filter_criteria = new global::System.Collections.Generic.List<GItemType.Enum>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"item_filter_criteria", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GItemType.Enum> item_filter_criteria
    {
      get { return _item_filter_criteria; }
    }

    /// <summary>
    /// The nullable backing field separates "not sent" from an explicit false. Both cases read as
    /// false through the getter, and only reverse_orderSpecified tells them apart.
    /// </summary>
    private bool? _reverse_order;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"reverse_order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool reverse_order
    {
      get { return _reverse_order ?? default(bool); }
      set { _reverse_order = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reverse_orderSpecified
    {
      get { return _reverse_order != null; }
      // Setting true on an unset value stores false, which then gets written explicitly. Setting
      // false clears the value so that field 5 is omitted.
      set { if (value == (_reverse_order == null)) _reverse_order = value ? reverse_order : (bool?)null; }
    }
    private bool ShouldSerializereverse_order() { return reverse_orderSpecified; }
    private void Resetreverse_order() { reverse_orderSpecified = false; }

    /// <summary>
    /// A second optional flag using the same nullable-plus-Specified pattern. It is field 6, and
    /// its state is independent of reverse_order.
    /// </summary>
    private bool? _individual_lists;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"individual_lists", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool individual_lists
    {
      get { return _individual_lists ?? default(bool); }
      set { _individual_lists = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool individual_listsSpecified
    {
      get { return _individual_lists != null; }
      set { if (value == (_individual_lists == null)) _individual_lists = value ? individual_lists : (bool?)null; }
    }
    private bool ShouldSerializeindividual_lists() { return individual_listsSpecified; }
    private void Resetindividual_lists() { individual_listsSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reads the cart. It takes the session token, the shared paging parameters and an optional list
  /// of GDiscount values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CartGetRequest")]
  public class CartGetRequest : global::ProtoBuf.IExtensible  {
    
    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    /// <summary>
    /// Required nested message. A caller must assign a GCartItemPaginatorParams instance, because
    /// the property starts out null.
    /// </summary>
    private GCartItemPaginatorParams _cart_item_paginator_params;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"cart_item_paginator_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GCartItemPaginatorParams cart_item_paginator_params
    {
      get { return _cart_item_paginator_params; }
      set { _cart_item_paginator_params = value; }
    }

    /// <summary>
    /// Repeated GDiscount entries under field 3. It may be empty, in which case the field is absent
    /// from the output.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDiscount> _discount_limit_to_use = new global::System.Collections.Generic.List<GDiscount>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"discount_limit_to_use", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GDiscount> discount_limit_to_use
    {
      get { return _discount_limit_to_use; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps the cart that was read in a single required GCart field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CartGetResponse")]
  public class CartGetResponse : global::ProtoBuf.IExtensible  {
    
    private GCart _cart;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"cart", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GCart cart
    {
      get { return _cart; }
      set { _cart = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Adds items by identifier. The item_id list is followed by the same paging parameters used to
  /// shape the returned cart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CartAddItemRequest")]
  public class CartAddItemRequest : global::ProtoBuf.IExtensible  {
    
    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    /// <summary>
    /// Repeated string identifiers, kept in the order added. Duplicates are not removed here, and
    /// each entry becomes its own field-2 record.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _item_id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> item_id
    {
      get { return _item_id; }
    }

    private GCartItemPaginatorParams _cart_item_paginator_params;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"cart_item_paginator_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GCartItemPaginatorParams cart_item_paginator_params
    {
      get { return _cart_item_paginator_params; }
      set { _cart_item_paginator_params = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns the resulting cart along with an optional flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CartAddItemResponse")]
  public class CartAddItemResponse : global::ProtoBuf.IExtensible  {
    
    private GCart _cart;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"cart", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GCart cart
    {
      get { return _cart; }
      set { _cart = value; }
    }

    /// <summary>
    /// Optional bool with the same nullable-plus-Specified pattern. An unset value reads as false
    /// and is not written, while an explicit false is written.
    /// </summary>
    private bool? _has_removed_items;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"has_removed_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool has_removed_items
    {
      get { return _has_removed_items ?? default(bool); }
      set { _has_removed_items = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool has_removed_itemsSpecified
    {
      get { return _has_removed_items != null; }
      set { if (value == (_has_removed_items == null)) _has_removed_items = value ? has_removed_items : (bool?)null; }
    }
    private bool ShouldSerializehas_removed_items() { return has_removed_itemsSpecified; }
    private void Resethas_removed_items() { has_removed_itemsSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same shape and field numbers as CartAddItemRequest: token 1, item identifiers 2 and
  /// paging parameters 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CartRemoveItemRequest")]
  public class CartRemoveItemRequest : global::ProtoBuf.IExtensible  {
    
    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    /// <summary>
    /// Repeated string identifiers under field 2. An empty list sends no identifiers at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _item_id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> item_id
    {
      get { return _item_id; }
    }

    private GCartItemPaginatorParams _cart_item_paginator_params;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"cart_item_paginator_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GCartItemPaginatorParams cart_item_paginator_params
    {
      get { return _cart_item_paginator_params; }
      set { _cart_item_paginator_params = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps the cart after removal in a single required GCart field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CartRemoveItemResponse")]
  public class CartRemoveItemResponse : global::ProtoBuf.IExtensible  {
    
    private GCart _cart;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"cart", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GCart cart
    {
      get { return _cart; }
      set { _cart = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The smallest request in this set. It carries only the required session token in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCurrentPaymentTransactionStatusRequest")]
  public class GetCurrentPaymentTransactionStatusRequest : global::ProtoBuf.IExtensible  {
    
    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

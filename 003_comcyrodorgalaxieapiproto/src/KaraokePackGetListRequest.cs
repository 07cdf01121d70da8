/*
 * Request message for fetching a page of karaoke packs, serialized by protobuf-net. It carries a
 * required session token, paging and a sort choice, then optional filters and a repeated list of
 * data options. Each optional scalar sits in a nullable backing field, so the message can tell
 * "not sent" apart from a default value. The public getter hides that by returning "", false or 0,
 * while the matching Specified property, ShouldSerialize method and Reset method expose and clear
 * presence.
 */
using System; 
using System.Collections.Generic; 
using ProtoBuf;


namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokePackGetListRequest")]
  public class KaraokePackGetListRequest : IExtensible
  {
    /// <summary>
    /// Required field 1. The getter has no null fallback, so it stays null until a caller sets it.
    /// </summary>
    private string _session_token;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }

    private GPaginationParams _pagination_params;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"pagination_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginationParams pagination_params
    {
      get { return _pagination_params; }
      set { _pagination_params = value; }
    }

    /// <summary>
    /// A plain enum rather than a nullable, so an unset value is DATE_ADDED (0), and it is written
    /// even at that default because the field is required. TwosComplement encodes it as an ordinary
    /// varint.
    /// </summary>
    private GSortCriteria.Enum _sort_criteria;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"sort_criteria", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GSortCriteria.Enum sort_criteria
    {
      get { return _sort_criteria; }
      set { _sort_criteria = value; }
    }

    /// <summary>
    /// Null means "not sent". The getter turns null into false, so read reverse_orderSpecified to
    /// tell an absent flag from an explicit false.
    /// </summary>
    private bool? _reverse_order;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"reverse_order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool reverse_order
    {
      get { return _reverse_order ?? default(bool); }
      set { _reverse_order = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reverse_orderSpecified
    {
      get { return this._reverse_order != null; }
      // Acts only when the call changes presence. If the field is null, setting true stores the
      // getter's default (false); if a value is present, setting false drops it to null; any other
      // call leaves the value alone.
      set { if (value == (this._reverse_order == null)) this._reverse_order = value ? this.reverse_order : (bool?)null; }
    }
    /// <summary>
    /// protobuf-net checks this ShouldSerialize method and skips field 4 when it returns false, so
    /// clearing presence removes the flag from the wire.
    /// </summary>
    private bool ShouldSerializereverse_order() => this.reverse_orderSpecified;
    private void Resetreverse_order() => this.reverse_orderSpecified = false;

    /// <summary>
    /// Get-only and created empty, so it is never null. Deserialization adds decoded values to this
    /// same list, and an empty list writes nothing for field 5. With no IsPacked setting, each
    /// value gets its own tag.
    /// </summary>
    private readonly List<GDataOption.Enum> _data_option = new List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }

    private string _genre_id_filter;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"genre_id_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string genre_id_filter
    {
      get { return _genre_id_filter ?? ""; }
      set { _genre_id_filter = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool genre_id_filterSpecified
    {
      get { return this._genre_id_filter != null; }
      // Example: with the field null, genre_id_filterSpecified = true stores "" (the getter's
      // fallback). Setting it true again does nothing, because true == false fails.
      set { if (value == (this._genre_id_filter == null)) this._genre_id_filter = value ? this.genre_id_filter : (string)null; }
    }
    private bool ShouldSerializegenre_id_filter() => this.genre_id_filterSpecified;
    private void Resetgenre_id_filter() => this.genre_id_filterSpecified = false;

    private string _language_code_filter;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"language_code_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code_filter
    {
      get { return _language_code_filter ?? ""; }
      set { _language_code_filter = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool language_code_filterSpecified
    {
      get { return this._language_code_filter != null; }
      set { if (value == (this._language_code_filter == null)) this._language_code_filter = value ? this.language_code_filter : (string)null; }
    }
    private bool ShouldSerializelanguage_code_filter() => this.language_code_filterSpecified;
    private void Resetlanguage_code_filter() => this.language_code_filterSpecified = false;

    /// <summary>
    /// An int? so that zero can be sent on purpose. With TwosComplement, a negative value such as
    /// -1 takes ten bytes on the wire.
    /// </summary>
    private int? _size_filter;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"size_filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int size_filter
    {
      get { return _size_filter ?? default(int); }
      set { _size_filter = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool size_filterSpecified
    {
      get { return this._size_filter != null; }
      set { if (value == (this._size_filter == null)) this._size_filter = value ? this.size_filter : (int?)null; }
    }
    private bool ShouldSerializesize_filter() => this.size_filterSpecified;
    private void Resetsize_filter() => this.size_filterSpecified = false;

    private string _era_code_filter;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"era_code_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string era_code_filter
    {
      get { return _era_code_filter ?? ""; }
      set { _era_code_filter = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool era_code_filterSpecified
    {
      get { return this._era_code_filter != null; }
      set { if (value == (this._era_code_filter == null)) this._era_code_filter = value ? this.era_code_filter : (string)null; }
    }
    private bool ShouldSerializeera_code_filter() => this.era_code_filterSpecified;
    private void Resetera_code_filter() => this.era_code_filterSpecified = false;

    /// <summary>
    /// Null means the restriction was not sent. An explicit false is sent as field 10 and can be
    /// told apart only through featured_only_filterSpecified.
    /// </summary>
    private bool? _featured_only_filter;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"featured_only_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool featured_only_filter
    {
      get { return _featured_only_filter ?? default(bool); }
      set { _featured_only_filter = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool featured_only_filterSpecified
    {
      get { return this._featured_only_filter != null; }
      set { if (value == (this._featured_only_filter == null)) this._featured_only_filter = value ? this.featured_only_filter : (bool?)null; }
    }
    private bool ShouldSerializefeatured_only_filter() => this.featured_only_filterSpecified;
    private void Resetfeatured_only_filter() => this.featured_only_filterSpecified = false;

    /// <summary>
    /// Unknown wire fields are parked here, created only on request.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Holds no data beyond its extension slot. It scopes the Enum below, so the sort order is
    /// referenced as GSortCriteria.Enum.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSortCriteria")]
    public class GSortCriteria : IExtensible
    {

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Enum")]
        public enum Enum
        {
                
                [global::ProtoBuf.ProtoEnum(Name=@"DATE_ADDED", Value=0)]
          DATE_ADDED = 0,
                
                [global::ProtoBuf.ProtoEnum(Name=@"POPULARITY", Value=1)]
          POPULARITY = 1,
                
                [global::ProtoBuf.ProtoEnum(Name=@"TITLE_ALPHABETICAL", Value=2)]
          TITLE_ALPHABETICAL = 2
        }
  
    }
  }
}

/*
 * Defines one protobuf-net message holding a history entry: a required event type and id, optional
 * start and end time strings and a unique id, an optional GPaginatedList of details, and an
 * optional detail count. Optional scalars sit in nullable or null-able backing fields so "never
 * set" can be told apart from a default value. Each optional scalar has a matching Specified
 * property and ShouldSerialize/Reset pair, the naming convention serializers and designers use to
 * decide whether to write or clear that member. Unknown fields met while reading are kept in the
 * extension object, so they survive a read-and-write round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GHistoryItem")]
  public partial class GHistoryItem : global::ProtoBuf.IExtensible {
    public GHistoryItem() {}
    
    /// <summary>
    /// Required enum with no nullable wrapper, so a fresh instance holds the enum's zero value
    /// until it is set or read from the wire.
    /// </summary>
    private GEventType.Enum _event_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GEventType.Enum event_type {
      get { return _event_type; }
      set { _event_type = value; }
    }

    private string _start_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string start_time {
      // Reading an unset value gives "" rather than null, so callers can't spot absence through
      // this getter; start_timeSpecified, which tests the raw field, is the only way to tell unset
      // from an explicit empty string.
      get { return _start_time ?? ""; }
      set { _start_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_timeSpecified {
      get { return this._start_time != null; }
      // Acts only when the requested state differs from the current one: setting true on an unset
      // field stores the getter's "" (so the field is now written as an empty string), setting
      // false on a set field nulls it, and repeated calls with the same value change nothing.
      set { if (value == (this._start_time == null)) this._start_time = value ? this.start_time : (string)null; }
    }
    private bool ShouldSerializestart_time() { return start_timeSpecified; }
    private void Resetstart_time() { start_timeSpecified = false; }
    
    /// <summary>
    /// Tag 7 is declared between tags 2 and 3; the wire format is keyed by tag number, so
    /// declaration order has no effect on encoding.
    /// </summary>
    private string _end_time;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"end_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string end_time {
      get { return _end_time ?? ""; }
      set { _end_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool end_timeSpecified {
      get { return this._end_time != null; }
      set { if (value == (this._end_time == null)) this._end_time = value ? this.end_time : (string)null; }
    }
    private bool ShouldSerializeend_time() { return end_timeSpecified; }
    private void Resetend_time() { end_timeSpecified = false; }

    private string _tune_event_detail_unique_id;    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"tune_event_detail_unique_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tune_event_detail_unique_id {
      get { return _tune_event_detail_unique_id ?? ""; }
      set { _tune_event_detail_unique_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tune_event_detail_unique_idSpecified {
      get { return this._tune_event_detail_unique_id != null; }
      set { if (value == (this._tune_event_detail_unique_id == null)) this._tune_event_detail_unique_id = value ? this.tune_event_detail_unique_id : (string)null; }
    }
    private bool ShouldSerializetune_event_detail_unique_id() { return tune_event_detail_unique_idSpecified; }
    private void Resettune_event_detail_unique_id() { tune_event_detail_unique_idSpecified = false; }
    
    /// <summary>
    /// Reference-typed message with no Specified companion: null means absent and is not written,
    /// and the getter hands back null, not an empty list.
    /// </summary>
    private GPaginatedList _event_details = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"event_details", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaginatedList event_details {
      get { return _event_details; }
      set { _event_details = value; }
    }

    private int? _detail_count;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"detail_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int detail_count {
      // Unset reads as 0, the same as an explicit 0; detail_countSpecified separates the two
      // cases.
      get { return _detail_count ?? default(int); }
      set { _detail_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool detail_countSpecified {
      get { return _detail_count != null; }
      set { if (value == (_detail_count == null)) _detail_count = value ? detail_count : (int?)null; }
    }
    private bool ShouldSerializedetail_count() { return detail_countSpecified; }
    private void Resetdetail_count() { detail_countSpecified = false; }
    
    private string _unique_event_type_id;
    /// <summary>
    /// Unlike the optional strings above, this required string's getter returns the raw field, so
    /// it is null on a new instance until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"unique_event_type_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unique_event_type_id {
      get { return _unique_event_type_id; }
      set { _unique_event_type_id = value; }
    }
    /// <summary>
    /// Lazily created holder for fields this contract does not declare; calling
    /// GetExtensionObject(false) before any such field was stored returns null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

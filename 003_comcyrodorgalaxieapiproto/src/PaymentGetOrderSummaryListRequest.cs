/*
 * Request message for a page of order summaries: a session token, nested GPaginationParams, a sort
 * criterion and an optional reverse flag. The nested GSortCriteria class holds no fields and only
 * scopes its Enum, whose single value is DATE_ADDED. sort_criteria is required, so it is written
 * even at its default, while reverse_order is a nullable bool written only while
 * reverse_orderSpecified is true.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PaymentGetOrderSummaryListRequest")]
  public class PaymentGetOrderSummaryListRequest : global::ProtoBuf.IExtensible
  {
    public PaymentGetOrderSummaryListRequest() {}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSortCriteria")]
    public class GSortCriteria : global::ProtoBuf.IExtensible
    {
      public GSortCriteria() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum
      {
              
        /// <summary>
        /// Being both the only member and value 0, DATE_ADDED is what sort_criteria holds unless
        /// another integer is cast in.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DATE_ADDED", Value=0)]
        DATE_ADDED = 0
      }
    
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private GPaginationParams _pagination_params;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pagination_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginationParams pagination_params
    {
      get { return _pagination_params; }
      set { _pagination_params = value; }
    }
    private PaymentGetOrderSummaryListRequest.GSortCriteria.Enum _sort_criteria;
    /// <summary>
    /// Encoded as the enum's integer varint; for DATE_ADDED that is 0, which is still written
    /// because the member is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sort_criteria", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PaymentGetOrderSummaryListRequest.GSortCriteria.Enum sort_criteria
    {
      get { return _sort_criteria; }
      set { _sort_criteria = value; }
    }
    private bool? _reverse_order;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reverse_order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool reverse_order
    {
      // An unset value reads as false, the same as an explicit false, so check
      // reverse_orderSpecified to tell them apart.
      get { return _reverse_order ?? default(bool); }
      set { _reverse_order = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reverse_orderSpecified
    {
      get { return this._reverse_order != null; }
      // For example, on a fresh request setting true stores false and makes the flag go out as
      // false, and setting false then returns it to null.
      set { if (value == (this._reverse_order == null)) this._reverse_order = value ? this.reverse_order : (bool?)null; }
    }
    private bool ShouldSerializereverse_order() { return reverse_orderSpecified; }
    private void Resetreverse_order() { reverse_orderSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

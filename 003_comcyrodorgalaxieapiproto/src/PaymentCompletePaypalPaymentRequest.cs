/*
 * Request message with two required strings, a session token and a URL query string, and one
 * optional needs_dev_access flag. The flag is kept as a nullable bool and is written only while
 * needs_dev_accessSpecified is true, which the serializer checks through
 * ShouldSerializeneeds_dev_access.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PaymentCompletePaypalPaymentRequest")]
  public class PaymentCompletePaypalPaymentRequest : global::ProtoBuf.IExtensible
  {
    public PaymentCompletePaypalPaymentRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _url_query_string;
    /// <summary>
    /// Carried as one opaque string; nothing here parses or validates it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"url_query_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string url_query_string
    {
      get { return _url_query_string; }
      set { _url_query_string = value; }
    }
    private bool? _needs_dev_access;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"needs_dev_access", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool needs_dev_access
    {
      get { return _needs_dev_access ?? default(bool); }
      set { _needs_dev_access = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool needs_dev_accessSpecified
    {
      get { return this._needs_dev_access != null; }
      // Changes state only when the request differs from it: true on an unset flag stores false,
      // and false on a set flag clears it to null. Any other call does nothing.
      set { if (value == (this._needs_dev_access == null)) this._needs_dev_access = value ? this.needs_dev_access : (bool?)null; }
    }
    private bool ShouldSerializeneeds_dev_access() { return needs_dev_accessSpecified; }
    private void Resetneeds_dev_access() { needs_dev_accessSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

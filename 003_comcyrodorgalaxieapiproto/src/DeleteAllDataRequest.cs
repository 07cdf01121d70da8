/*
 * Request message holding a session token plus two optional flags, each kept as a nullable bool so
 * the serializer writes it only once it has been set. Reading a flag that was never set yields
 * false, yet it stays absent from the wire, and the Specified properties report and toggle that
 * presence.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteAllDataRequest")]
  public class DeleteAllDataRequest : global::ProtoBuf.IExtensible
  {
    public DeleteAllDataRequest() {}
    
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private bool? _login_identity_related_data_only;
    /// <summary>
    /// Tag 3 sits above tag 2 in the source, but only the tag number ties a field to the wire, so
    /// source order has no effect and the numbers must not be changed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"login_identity_related_data_only", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool login_identity_related_data_only
    {
      get { return _login_identity_related_data_only ?? default(bool); }
      set { _login_identity_related_data_only = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool login_identity_related_data_onlySpecified
    {
      get { return this._login_identity_related_data_only != null; }
      // Example: with the flag unset, assigning true stores false explicitly so it is sent as
      // false, and assigning false afterwards resets it to null so it is dropped again.
      set { if (value == (this._login_identity_related_data_only == null)) this._login_identity_related_data_only = value ? this.login_identity_related_data_only : (bool?)null; }
    }
    private bool ShouldSerializelogin_identity_related_data_only() { return login_identity_related_data_onlySpecified; }
    private void Resetlogin_identity_related_data_only() { login_identity_related_data_onlySpecified = false; }
    
    private bool? _needs_dev_access;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"needs_dev_access", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
      set { if (value == (this._needs_dev_access == null)) this._needs_dev_access = value ? this.needs_dev_access : (bool?)null; }
    }
    /// <summary>
    /// Found by name through the ShouldSerialize convention; returning false keeps needs_dev_access
    /// out of the output.
    /// </summary>
    private bool ShouldSerializeneeds_dev_access() { return needs_dev_accessSpecified; }
    private void Resetneeds_dev_access() { needs_dev_accessSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Request message with three optional strings, code, email and language_code, and no session
 * token. Each is kept as null while unset, reads back as an empty string, and is written only
 * while its Specified property is true. The ShouldSerialize methods expose that presence to the
 * serializer and the Reset methods clear it.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UsePromoCodeForNewUserRequest")]
  public class UsePromoCodeForNewUserRequest : global::ProtoBuf.IExtensible
  {
    public UsePromoCodeForNewUserRequest() {}
    
    private string _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code
    {
      get { return _code ?? ""; }
      // Assigning null through this setter also marks the field unset, so it is omitted from the
      // output.
      set { _code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool codeSpecified
    {
      get { return this._code != null; }
      // Example: an unset code with codeSpecified set to true becomes an explicit empty string and
      // is sent; setting it to false drops it back to null.
      set { if (value == (this._code == null)) this._code = value ? this.code : (string)null; }
    }
    private bool ShouldSerializecode() { return codeSpecified; }
    private void Resetcode() { codeSpecified = false; }
    
    private string _email;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string email
    {
      get { return _email ?? ""; }
      set { _email = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool emailSpecified
    {
      get { return this._email != null; }
      set { if (value == (this._email == null)) this._email = value ? this.email : (string)null; }
    }
    private bool ShouldSerializeemail() { return emailSpecified; }
    /// <summary>
    /// Calls the Specified setter, so on an email that is already unset it changes nothing.
    /// </summary>
    private void Resetemail() { emailSpecified = false; }
    
    /// <summary>
    /// An empty string set here is still written, unlike a value that was never set.
    /// </summary>
    private string _language_code;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code ?? ""; }
      set { _language_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool language_codeSpecified
    {
      get { return this._language_code != null; }
      set { if (value == (this._language_code == null)) this._language_code = value ? this.language_code : (string)null; }
    }
    private bool ShouldSerializelanguage_code() { return language_codeSpecified; }
    private void Resetlanguage_code() { language_codeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Request message with a required language code and platform, an optional client IP and mobile
 * network name, and a list of GDataOption values, using the same field numbers 1 to 5 as
 * GetAutoDetectedOperatorsRequest. Required strings read as null until set. Optional strings fall
 * back to empty strings and report presence through their Specified flags, and the list is created
 * once and filled in place.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::System.ComponentModel;

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPreAuthorizedOperatorsWithoutSessionRequest")]
  public class GetPreAuthorizedOperatorsWithoutSessionRequest : global::ProtoBuf.IExtensible
  {
    public GetPreAuthorizedOperatorsWithoutSessionRequest() {}
    
    /// <summary>
    /// Required and without a fallback, so an unset language code reads as null.
    /// </summary>
    private string _language_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code; }
      set { _language_code = value; }
    }
    /// <summary>
    /// A value-type enum always has a value and, being required, is always written; a caller that
    /// never sets it sends the enum's zero value.
    /// </summary>
    private GPlatform.Enum _platform;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPlatform.Enum platform
    {
      get { return _platform; }
      set { _platform = value; }
    }
    /// <summary>
    /// Absent when null; reading an absent IP gives an empty string, and ShouldSerializeclient_ip
    /// keeps it off the wire.
    /// </summary>
    private string _client_ip;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_ip
    {
      get { return _client_ip ?? ""; }
      set { _client_ip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_ipSpecified
    {
      get { return _client_ip != null; }
      // Setting true while absent stores an empty string so field 3 is sent; setting false clears
      // a stored IP; other cases change nothing.
      set { if (value == (_client_ip== null)) _client_ip = value ? this.client_ip : (string)null; }
    }
    private bool ShouldSerializeclient_ip() { return client_ipSpecified; }
    private void Resetclient_ip() { client_ipSpecified = false; }

    /// <summary>
    /// Same nullable pattern as client_ip: assigning an empty string still marks the name as
    /// present and sends it.
    /// </summary>
    private string _mobile_network_name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mobile_network_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mobile_network_name
    {
      get { return _mobile_network_name ?? ""; }
      set { _mobile_network_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mobile_network_nameSpecified
    {
      get { return _mobile_network_name != null; }
      // Setting false when a name is stored clears it to null; setting true when absent stores an
      // empty string so it is sent.
      set { if (value == (_mobile_network_name== null)) _mobile_network_name = value ? this.mobile_network_name : (string)null; }
    }
    private bool ShouldSerializemobile_network_name() { return mobile_network_nameSpecified; }
    private void Resetmobile_network_name() { mobile_network_nameSpecified = false; }

    /// <summary>
    /// No setter: callers fill this existing list, and an empty list sends nothing for field 5.
    /// </summary>
    private readonly List<GDataOption.Enum> _data_option = new List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(5, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

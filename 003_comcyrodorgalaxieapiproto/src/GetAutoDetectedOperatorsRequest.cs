/*
 * Request message with a required language code and platform, an optional client IP and mobile
 * network name, and a list of GDataOption values. Required strings read as null until set. The
 * optional strings fall back to an empty string and track presence through their Specified flags,
 * which protobuf-net checks through the ShouldSerialize members. The data_option list is created
 * once and filled in place.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::System.ComponentModel;

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAutoDetectedOperatorsRequest")]
  public class GetAutoDetectedOperatorsRequest : global::ProtoBuf.IExtensible
  {
    public GetAutoDetectedOperatorsRequest() {}
    
    /// <summary>
    /// Required and without a fallback, so this reads as null until a caller sets it.
    /// </summary>
    private string _language_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code; }
      set { _language_code = value; }
    }
    /// <summary>
    /// A value-type enum can never be absent: it starts at the enum's zero value, and that value is
    /// sent as field 2 if the caller never sets it.
    /// </summary>
    private GPlatform.Enum _platform;
    /// <summary>
    /// TwosComplement sends the enum's integer value as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPlatform.Enum platform
    {
      get { return _platform; }
      set { _platform = value; }
    }
    /// <summary>
    /// Absent when null; reading gives an empty string, and client_ipSpecified tells an unsent
    /// address apart from an empty one.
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
      // Setting true while absent stores an empty string so the field is sent; setting false
      // clears a stored address; other cases change nothing.
      set { if (value == (_client_ip== null)) _client_ip = value ? this.client_ip : (string)null; }
    }
    private bool ShouldSerializeclient_ip() { return client_ipSpecified; }
    private void Resetclient_ip() { client_ipSpecified = false; }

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
      set { if (value == (_mobile_network_name== null)) _mobile_network_name = value ? this.mobile_network_name : (string)null; }
    }
    private bool ShouldSerializemobile_network_name() { return mobile_network_nameSpecified; }
    private void Resetmobile_network_name() { mobile_network_nameSpecified = false; }

    /// <summary>
    /// Repeated enum field with no setter: callers add options to the existing list, and an empty
    /// list puts nothing on the wire.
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

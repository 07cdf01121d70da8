/*
 * Carries a batch of navigation log items from a caller that has no session token. The caller is
 * identified by operator, language, platform, device, client address and time. platform, device_id
 * and current_time are required and always written. The other scalar strings use nullable backing
 * fields with Specified flags and are written only once assigned. The log_item list is read-only
 * and filled in place, while product and client_app are sent only when they are not null.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"LogNavigationEventBeforeSessionRequest")]
  public class LogNavigationEventBeforeSessionRequest : IExtensible
  {
    private string _operator_id;
    private string _language_code;
    private GPlatform.Enum _platform;
    private string _device_id;
    private string _client_ip;
    private string _current_time;
    private readonly List<GLogNavigation> _log_item = new List<GLogNavigation>();
    private string _product_name;
    private GProduct _product = null;
    private GClientApp _client_app = null;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name=@"operator_id", DataFormat = DataFormat.Default)]
    public string operator_id
    {
      // While unset, operator_id reads as an empty string; language_code and client_ip below
      // follow the same rule.
      get { return _operator_id ?? ""; }
      set { _operator_id = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool operator_idSpecified { get => _operator_id != null; set { if (value == (_operator_id == null)) _operator_id = value ? operator_id : (string)null; } }
    private bool ShouldSerializeoperator_id() { return operator_idSpecified; }
    private void Resetoperator_id() { operator_idSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name=@"language_code", DataFormat = DataFormat.Default)]
    public string language_code
    {
      get { return _language_code ?? ""; }
      set { _language_code = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool language_codeSpecified { get => _language_code != null; set { if (value == (_language_code == null)) _language_code = value ? language_code : (string)null; } }
    private bool ShouldSerializelanguage_code() { return language_codeSpecified; }
    private void Resetlanguage_code() { language_codeSpecified = false; }

    [ProtoMember(3, IsRequired = true, Name=@"platform", DataFormat = DataFormat.TwosComplement)]
    public GPlatform.Enum platform
    {
      get { return _platform; }
      set { _platform = value; }
    }

    [ProtoMember(4, IsRequired = true, Name=@"device_id", DataFormat = DataFormat.Default)]
    public string device_id
    {
      // Unlike the optional strings, device_id and current_time return their backing field
      // directly, so they read as null until assigned.
      get { return _device_id; }
      set { _device_id = value; }
    }

    [ProtoMember(5, IsRequired = false, Name=@"client_ip", DataFormat = DataFormat.Default)]
    public string client_ip
    {
      get { return _client_ip ?? ""; }
      set { _client_ip = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool client_ipSpecified { get => _client_ip != null; set { if (value == (_client_ip == null)) _client_ip = value ? client_ip : (string)null; } }
    private bool ShouldSerializeclient_ip() { return client_ipSpecified; }
    private void Resetclient_ip() { client_ipSpecified = false; }

    /// <summary>
    /// No format is checked here; whatever string is stored is sent as field 6.
    /// </summary>
    [ProtoMember(6, IsRequired = true, Name=@"current_time", DataFormat = DataFormat.Default)]
    public string current_time
    {
      get { return _current_time; }
      set { _current_time = value; }
    }

    [ProtoMember(7, Name=@"log_item", DataFormat = DataFormat.Default)]
    public List<GLogNavigation> log_item
    {
      get { return _log_item; }
    }

    [ProtoMember(8, IsRequired = false, Name=@"product_name", DataFormat = DataFormat.Default)]
    public string product_name
    {
      // While unset, product_name reads as "MUSIC" yet is not serialized. Setting
      // product_nameSpecified to true stores "MUSIC", so it is then sent as field 8.
      get { return _product_name ?? "MUSIC"; }
      set { _product_name = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool product_nameSpecified { get => _product_name != null; set { if (value == (_product_name == null)) _product_name = value ? product_name : (string)null; } }
    private bool ShouldSerializeproduct_name() { return product_nameSpecified; }
    private void Resetproduct_name() { product_nameSpecified = false; }

    /// <summary>
    /// product and client_app both start as null and are written only after a non-null message is
    /// assigned.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name=@"product", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public GProduct product
    {
      get { return _product; }
      set { _product = value; }
    }

    [ProtoMember(10, IsRequired = false, Name=@"client_app", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public GClientApp client_app
    {
      get { return _client_app; }
      set { _client_app = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

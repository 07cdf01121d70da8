/*
 * Request message naming one operator by id, with a required platform and language code, a list of
 * GDataOption values and three optional nested messages for geo location, product and client app.
 * The required strings read as null until set. The nested messages are left off the wire while
 * null, and the list exists from construction and is filled in place.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::System.ComponentModel;

namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetOperatorRequest")]
  public class GetOperatorRequest : global::ProtoBuf.IExtensible
  {
    public GetOperatorRequest() {}
    
    /// <summary>
    /// Required with no fallback, so an unset id reads as null.
    /// </summary>
    private string _operator_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"operator_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string operator_id
    {
      get { return _operator_id; }
      set { _operator_id = value; }
    }
    /// <summary>
    /// Enum value type: always holds a value, the enum's zero value by default, and is written as a
    /// varint.
    /// </summary>
    private GPlatform.Enum _platform;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPlatform.Enum platform
    {
      get { return _platform; }
      set { _platform = value; }
    }
    private string _language_code;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"language_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code
    {
      get { return _language_code; }
      set { _language_code = value; }
    }
    /// <summary>
    /// Numbered 5: this class declares no field 4, so a field 4 arriving on the wire is kept in the
    /// extension object rather than lost.
    /// </summary>
    private readonly List<GDataOption.Enum> _data_option = new List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(5, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }
  

    /// <summary>
    /// Optional nested message: null means not sent, and DefaultValue(null) records null as the
    /// default.
    /// </summary>
    private GGeoLocation _geo_location = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"geo_location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GGeoLocation geo_location
    {
      get { return _geo_location; }
      set { _geo_location = value; }
    }

    private GProduct _product = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"product", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GProduct product
    {
      get { return _product; }
      set { _product = value; }
    }

    /// <summary>
    /// Same optional pattern as geo_location and product: assign an instance to send it, or leave
    /// it null to omit field 8.
    /// </summary>
    private GClientApp _client_app = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"client_app", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GClientApp client_app
    {
      get { return _client_app; }
      set { _client_app = value; }
    }
    /// <summary>
    /// Keeps undeclared wire fields so that re-serializing an instance passes them on.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

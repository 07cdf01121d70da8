/*
 * Defines a one-field protobuf-net reply whose flag is optional: a nullable backing field marks
 * presence, the getter reads false when absent, and protobuf-net uses the private ShouldSerialize
 * and Reset methods to omit or clear it.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"KaraokeLogStreamingPlayResponse")]
  public class KaraokeLogStreamingPlayResponse : IExtensible
  {
    private bool? _response_flag;

    [ProtoMember(1, IsRequired = false, Name=@"response_flag", DataFormat = DataFormat.Default)]
    public bool response_flag
    {
      get { return _response_flag ?? default(bool); }
      set { _response_flag = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool response_flagSpecified
    {
      get { return _response_flag != null; }
      // Setting true on an absent flag stores false and makes it present, so that false is then
      // written to the wire.
      set { if(value == (_response_flag == null)) _response_flag = value ? this.response_flag : (bool?)null; }
    }
    private bool ShouldSerializeresponse_flag() { return response_flagSpecified; }
    private void Resetresponse_flag() { response_flagSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

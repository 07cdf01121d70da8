/*
 * Defines a protobuf-net reply whose single flag is marked required, so it is always written, even
 * when false, with no presence tracking or Specified flag.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"LogKaraokePreviewPlayResponse")]
  public class LogKaraokePreviewPlayResponse : IExtensible
  {
    private bool _response_flag;

    [ProtoMember(1, IsRequired = true, Name=@"response_flag", DataFormat = DataFormat.Default)]
    public bool response_flag
    {
      get { return _response_flag; }
      set { _response_flag = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Carries one GLyricsData message as the required field 1 of a lyrics reply. protobuf-net writes
 * it whenever the message is serialized.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"GetLyricsResponse")]
  public class GetLyricsResponse : IExtensible
  {
    private GLyricsData _lyrics_data;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name=@"lyrics_data", DataFormat = DataFormat.Default)]
    public GLyricsData lyrics_data
    {
      get { return _lyrics_data;}
      set { _lyrics_data = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

/*
 * Requests the lyrics of one song, identified by song_id, on behalf of the session named by
 * session_token. Both strings are required, so protobuf-net writes them on every serialization.
 * Their getters return the stored value as it is, with no empty-string substitute, so they read as
 * null until assigned.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"GetLyricsRequest")]
  public class GetLyricsRequest : IExtensible
  {
    private string _session_token;
    private string _song_id;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = DataFormat.Default)]
    public string session_token
    {
      get { return _session_token;}
      set { _session_token = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"song_id", DataFormat = DataFormat.Default)]
    public string song_id
    {
      get { return _song_id;}
      set { _song_id = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

/*
 * Answers with a single required success flag. It is written on every serialization, even when it
 * holds false, the default of a new instance.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"LogNavigationEventBeforeSessionResponse")]
  public class LogNavigationEventBeforeSessionResponse : IExtensible
  {
    private bool _success;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name=@"success", DataFormat = DataFormat.Default)]
    public bool success
    {
      get { return _success;}
      set { _success = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

/*
 * Returns the outcome of starting a trial: a required GSession in field 1 and a required end_date
 * string in field 2. Both are plain properties that stay null until set or read from the wire.
 */
namespace com.cyrodor.galaxie.api.proto
{
  using global::System;
  using ProtoBuf;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StartStingrayTrialResponse")]
  public partial class StartStingrayTrialResponse : global::ProtoBuf.IExtensible
  {
    
    private GSession _session;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GSession session
    {
      get { return _session; }
      set { _session = value; }
    }
  
    /// <summary>
    /// Kept as text; this class does no date parsing.
    /// </summary>
    private string _end_date;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string end_date
    {
      get { return _end_date; }
      set { _end_date = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

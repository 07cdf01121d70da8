/*
 * Single-field response whose only content is the required trial_info message at field 1. It has
 * the same wire shape as the other trial-info response, so each can decode the other's bytes.
 */
namespace com.cyrodor.galaxie.api.proto
{
  using global::System;
  using ProtoBuf;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetTrialInfoResponse")]
  public partial class GetTrialInfoResponse : global::ProtoBuf.IExtensible
  {
    
    private GTrialInfo _trial_info;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"trial_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GTrialInfo trial_info
    {
      get { return _trial_info; }
      set { _trial_info = value; }
    }
    /// <summary>
    /// Keeps unknown incoming fields, so they survive reserialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

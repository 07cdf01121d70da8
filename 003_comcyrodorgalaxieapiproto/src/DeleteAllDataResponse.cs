/*
 * Response message with a single required boolean, response_flag, held as a plain bool with no
 * presence tracking, so an unset flag reads as false and is written as false.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteAllDataResponse")]
  public class DeleteAllDataResponse : global::ProtoBuf.IExtensible
  {
    public DeleteAllDataResponse() {}
    
    private bool _response_flag;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"response_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool response_flag
    {
      get { return _response_flag; }
      set { _response_flag = value; }
    }
    /// <summary>
    /// Lazily created store for unrecognised fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

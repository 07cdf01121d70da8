/*
 * Requests a set of videos by id, with the same shape as GetVideoPlaylistsInfoRequest: a required
 * session token, a repeated string list of video ids and a repeated GDataOption list. Both lists
 * are readonly and getter-only, so deserialization appends into the instances created here.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVideosRequest")]
  public class GetVideosRequest : global::ProtoBuf.IExtensible
  {
    private string _session_token;
    /// <summary>
    /// Duplicate ids are kept as given; nothing here removes or checks them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _video_id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"video_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> video_id
    {
      get { return _video_id; }
    }

    /// <summary>
    /// The order of data_option values is preserved on the wire, one varint per entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(3, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GDataOption.Enum> data_option
    {
      get { return _data_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

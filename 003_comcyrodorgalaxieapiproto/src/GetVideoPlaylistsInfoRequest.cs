/*
 * Asks for information on several video playlists at once: a required session token, a repeated id
 * list and a repeated GDataOption list. Both lists are created with the object and exposed only
 * through getters, so callers add to them instead of replacing them.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVideoPlaylistsInfoRequest")]
  public class GetVideoPlaylistsInfoRequest : global::ProtoBuf.IExtensible
  {
    private string _session_token;
    /// <summary>
    /// Each id is written as its own tag-2 entry; an empty list sends no ids at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _id = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> id
    {
      get { return _id; }
    }

    /// <summary>
    /// Enum values go out as varints, one tagged entry per value, in list order.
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

/*
 * Asks to move within a tuned video playlist, as a protobuf-net message with four required fields:
 * a session token, the playlist's tuned token, an action code and a GTunedVideoPlaylistOptions
 * block. The nested GActionType class only scopes the Enum of actions. The enum's numbers are
 * fixed by ProtoEnum, so renumbering them would change what the other side decodes.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNextOrPreviousTunedVideoPlaylistItemRequest")]
  public class GetNextOrPreviousTunedVideoPlaylistItemRequest : global::ProtoBuf.IExtensible
  {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token
    {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _video_playlist_tuned_token;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"video_playlist_tuned_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string video_playlist_tuned_token
    {
      get { return _video_playlist_tuned_token; }
      set { _video_playlist_tuned_token = value; }
    }
    /// <summary>
    /// This field is not nullable and is required: if it is never set it holds NEXT (0) and is
    /// written as such.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GetNextOrPreviousTunedVideoPlaylistItemRequest.GActionType.Enum _action_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"action_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::com.cyrodor.galaxie.api.proto.GetNextOrPreviousTunedVideoPlaylistItemRequest.GActionType.Enum action_type
    {
      get { return _action_type; }
      set { _action_type = value; }
    }
    /// <summary>
    /// A required reference with no initializer, so it stays null until the caller assigns an
    /// options instance.
    /// </summary>
    private global::com.cyrodor.galaxie.api.proto.GTunedVideoPlaylistOptions _options;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::com.cyrodor.galaxie.api.proto.GTunedVideoPlaylistOptions options
    {
      get { return _options; }
      set { _options = value; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GActionType")]
    public class GActionType : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Extension storage for the wrapper message itself, separate from the outer request's.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          /// <summary>
          /// Each member pairs a wire name with its numeric value. The numbers, not the C# order,
          /// are what travel, written as varints through action_type's TwosComplement format.
          /// </summary>
          [global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"NEXT", Value=0)]
        NEXT = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PREVIOUS", Value=1)]
        PREVIOUS = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"NEXT_ERROR", Value=2)]
        NEXT_ERROR = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SKIP", Value=3)]
        SKIP = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"BAN_VIDEO", Value=4)]
        BAN_VIDEO = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"BAN_ARTIST", Value=5)]
        BAN_ARTIST = 5
      }
  
    }

    /// <summary>
    /// Unknown fields of the request itself are kept here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

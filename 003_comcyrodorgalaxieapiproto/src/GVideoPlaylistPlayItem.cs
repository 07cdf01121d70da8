/*
 * Describes one playable entry as a protobuf-net message: a required GVideo, an optional play URL
 * string and a repeated list of GMimeTypeLink entries. The play URL uses a nullable backing
 * string, an empty-string getter default and a Specified flag, so an unset URL is left out of the
 * message.
 */
namespace com.cyrodor.galaxie.api.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GVideoPlaylistPlayItem")]
  public class GVideoPlaylistPlayItem : global::ProtoBuf.IExtensible
  {
    private global::com.cyrodor.galaxie.api.proto.GVideo _video;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"video", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::com.cyrodor.galaxie.api.proto.GVideo video
    {
      get { return _video; }
      set { _video = value; }
    }

    private string _play_url;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"play_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string play_url
    {
      // An unset URL reads as an empty string; play_urlSpecified distinguishes that from a URL
      // explicitly set to empty.
      get { return _play_url ?? ""; }
      set { _play_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool play_urlSpecified
    {
      get { return _play_url != null; }
      // Setting true while unset stores an empty string, so the field becomes present and will be
      // written. Setting false clears it to null.
      set { if (value == (_play_url == null)) _play_url = value ? this.play_url : (string) null; }
    }
    private bool ShouldSerializeplay_url() { return play_urlSpecified; }
    private void Resetplay_url() { play_urlSpecified = false; }

    private readonly global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GMimeTypeLink> _mime_type_link = new global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GMimeTypeLink>();
    [global::ProtoBuf.ProtoMember(3, Name=@"mime_type_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.cyrodor.galaxie.api.proto.GMimeTypeLink> mime_type_link
    {
      get { return _mime_type_link; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

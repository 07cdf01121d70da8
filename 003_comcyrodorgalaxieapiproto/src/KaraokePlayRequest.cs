/*
 * Defines a protobuf-net request carrying a session token, a karaoke identifier, and optional
 * theme and mix choices. Each field uses a nullable backing value where null means absent, a
 * getter that substitutes a fallback, and a Specified flag that protobuf-net reaches through the
 * ShouldSerialize and Reset methods to decide whether to write or clear it. Unknown wire fields
 * are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"KaraokePlayRequest")]
  public class KaraokePlayRequest : IExtensible
  {
    private string _session_token;
    private string _karaoke_id;
    private GKaraokeThemeType.Enum? _theme;
    private GKaraokeMixType.Enum? _mix_type;

    [ProtoMember(1, IsRequired = false, Name=@"session_token", DataFormat = DataFormat.Default)]
    public string session_token
    {
      get { return _session_token ?? ""; }
      set { _session_token = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool session_tokenSpecified
    {
      get { return _session_token != null; }
      set { if(value == (_session_token == null)) _session_token = value ? this.session_token : (string)null; }
    }
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name=@"karaoke_id", DataFormat = DataFormat.Default)]
    public string karaoke_id
    {
      get { return _karaoke_id ?? ""; }
      set { _karaoke_id = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool karaoke_idSpecified
    {
      get { return _karaoke_id != null; }
      set { if(value == (_karaoke_id == null)) _karaoke_id = value ? this.karaoke_id : (string)null; }
    }
    private bool ShouldSerializekaraoke_id() { return karaoke_idSpecified; }
    private void Resetkaraoke_id() { karaoke_idSpecified = false; }

    [ProtoMember(3, IsRequired = false, Name=@"theme", DataFormat = DataFormat.TwosComplement)]
    public GKaraokeThemeType.Enum theme
    {
      // Unlike mix_type, an absent theme reads as BLACK rather than the enum's zero value, so code
      // that skips themeSpecified sees BLACK.
      get { return _theme ?? GKaraokeThemeType.Enum.BLACK; }
      set { _theme = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool themeSpecified
    {
      get { return _theme != null; }
      // Because this pulls from the getter, marking an absent theme as specified stores BLACK,
      // which is then serialized as field 3.
      set { if(value == (_theme == null)) _theme = value ? this.theme : (GKaraokeThemeType.Enum?)null; }
    }
    private bool ShouldSerializetheme() { return themeSpecified; }
    private void Resettheme() { themeSpecified = false; }

    [ProtoMember(4, IsRequired = false, Name=@"mix_type", DataFormat = DataFormat.TwosComplement)]
    public GKaraokeMixType.Enum mix_type
    {
      // An absent mix type falls back to the enum's zero value, in contrast with theme above.
      get { return _mix_type ?? default(GKaraokeMixType.Enum); }
      set { _mix_type = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool mix_typeSpecified
    {
      get { return _mix_type != null; }
      set { if(value == (_mix_type == null)) _mix_type = value ? this.mix_type : (GKaraokeMixType.Enum?)null; }
    }
    private bool ShouldSerializemix_type() { return mix_typeSpecified; }
    private void Resetmix_type() { mix_typeSpecified = false; }

    /// <summary>
    /// Store for fields this message does not declare, created only when asked for.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

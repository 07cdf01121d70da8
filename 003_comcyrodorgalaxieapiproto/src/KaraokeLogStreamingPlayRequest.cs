/*
 * Defines a protobuf-net message that carries a session token and a list of nested play-event
 * records, each describing one streamed karaoke play with optional identifiers, timings, mix and
 * theme choices, and access data. Every scalar field is held in a nullable backing field where
 * null means absent: the public getter substitutes a fallback, the Specified flag reports
 * presence, and protobuf-net finds the private ShouldSerialize and Reset methods by name to skip
 * or clear absent fields. Callers fill the event list in place, since that property has no setter.
 * Wire fields the classes do not declare are kept in their extension objects.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto
{
  [Serializable]
  [ProtoContract(Name=@"KaraokeLogStreamingPlayRequest")]
  public class KaraokeLogStreamingPlayRequest : IExtensible
  {
    /// <summary>
    /// Null means the token was never set or was cleared; an explicitly set empty string still
    /// counts as present and is serialized.
    /// </summary>
    private string _session_token;
    /// <summary>
    /// Created once and never replaced, so deserialization and callers both append to this same
    /// instance; an empty list writes nothing for field 2.
    /// </summary>
    private readonly List<KaraokeLogStreamingPlayRequest.StreamingPlayEvent> _event = new List<KaraokeLogStreamingPlayRequest.StreamingPlayEvent>();

    [ProtoMember(1, IsRequired = false, Name=@"session_token", DataFormat = DataFormat.Default)]
    public string session_token
    {
      // Reads as an empty string when absent, so absent and explicitly empty look the same here
      // unless session_tokenSpecified is checked.
      get { return _session_token ?? ""; }
      set { _session_token = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool session_tokenSpecified
    {
      get { return _session_token != null; }
      // Acts only when the requested state differs from the current one: setting true on an absent
      // token stores the getter's empty-string fallback and makes it present, while setting false
      // drops it to null; setting true on a present token keeps its value.
      set { if(value == (_session_token == null)) _session_token = value ? this.session_token : (string)null; }
    }
    /// <summary>
    /// Returning false leaves field 1 out of the output; Resetsession_token clears it back to
    /// absent.
    /// </summary>
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }

    /// <summary>
    /// A repeated field with no presence flag; each element is written as its own nested message.
    /// </summary>
    [ProtoMember(2, Name=@"event", DataFormat = DataFormat.Default)]
    public List<KaraokeLogStreamingPlayRequest.StreamingPlayEvent> @event
    {
      get { return _event; }
    }

    /// <summary>
    /// One play record; every field is optional and tracked like session_token, with numeric, enum
    /// and bool fields held as nullable value types.
    /// </summary>
    [Serializable]
    [ProtoContract(Name=@"StreamingPlayEvent")]
    public class StreamingPlayEvent : IExtensible
    {
      private string _karaoke_id;
      private string _time_played;
      /// <summary>
      /// Nullable so that an explicit zero is told apart from absent, even though both read back as
      /// 0 through the public getter.
      /// </summary>
      private int? _duration_played_sec;
      private GKaraokeMixType.Enum? _mix_type;
      private GKaraokeMixType.Enum? _requested_mix_type;
      private GKaraokeThemeType.Enum? _theme;
      private GKaraokeThemeType.Enum? _requested_theme;
      private bool? _is_sample;
      private int? _duration_karaoke_sec;
      private GAssetAccess.Enum? _asset_access;
      private string _partner_id;

      [ProtoMember(1, IsRequired = false, Name=@"karaoke_id", DataFormat = DataFormat.Default)]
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

      [ProtoMember(2, IsRequired = false, Name=@"time_played", DataFormat = DataFormat.Default)]
      public string time_played
      {
        get { return _time_played ?? ""; }
        set { _time_played = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool time_playedSpecified
      {
        get { return _time_played != null; }
        set { if(value == (_time_played == null)) _time_played = value ? this.time_played : (string)null; }
      }
      private bool ShouldSerializetime_played() { return time_playedSpecified; }
      private void Resettime_played() { time_playedSpecified = false; }

      /// <summary>
      /// TwosComplement writes the int as a plain varint, so a negative value takes ten bytes on
      /// the wire rather than a zigzag form.
      /// </summary>
      [ProtoMember(3, IsRequired = false, Name=@"duration_played_sec", DataFormat = DataFormat.TwosComplement)]
      public int duration_played_sec
      {
        get { return _duration_played_sec ?? default(int); }
        set { _duration_played_sec = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool duration_played_secSpecified
      {
        get { return _duration_played_sec != null; }
        // Example: with the field absent, setting duration_played_secSpecified to true stores 0
        // and makes it present; setting it back to false returns it to null.
        set { if(value == (_duration_played_sec == null)) _duration_played_sec = value ? this.duration_played_sec : (int?)null; }
      }
      private bool ShouldSerializeduration_played_sec() { return duration_played_secSpecified; }
      private void Resetduration_played_sec() { duration_played_secSpecified = false; }

      [ProtoMember(4, IsRequired = false, Name=@"mix_type", DataFormat = DataFormat.TwosComplement)]
      public GKaraokeMixType.Enum mix_type
      {
        // An absent mix type reads as the enum's zero value, the same as a present zero;
        // mix_typeSpecified tells the two apart.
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
      /// Field 5 is kept independent of field 4; nothing in this class compares or copies between
      /// them.
      /// </summary>
      [ProtoMember(5, IsRequired = false, Name=@"requested_mix_type", DataFormat = DataFormat.TwosComplement)]
      public GKaraokeMixType.Enum requested_mix_type
      {
        get { return _requested_mix_type ?? default(GKaraokeMixType.Enum); }
        set { _requested_mix_type = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool requested_mix_typeSpecified
      {
        get { return _requested_mix_type != null; }
        set { if(value == (_requested_mix_type == null)) _requested_mix_type = value ? this.requested_mix_type : (GKaraokeMixType.Enum?)null; }
      }
      private bool ShouldSerializerequested_mix_type() { return requested_mix_typeSpecified; }
      private void Resetrequested_mix_type() { requested_mix_typeSpecified = false; }

      [ProtoMember(6, IsRequired = false, Name=@"theme", DataFormat = DataFormat.TwosComplement)]
      public GKaraokeThemeType.Enum theme
      {
        get { return _theme ?? default(GKaraokeThemeType.Enum); }
        set { _theme = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool themeSpecified
      {
        get { return _theme != null; }
        set { if(value == (_theme == null)) _theme = value ? this.theme : (GKaraokeThemeType.Enum?)null; }
      }
      private bool ShouldSerializetheme() { return themeSpecified; }
      private void Resettheme() { themeSpecified = false; }

      [ProtoMember(7, IsRequired = false, Name=@"requested_theme", DataFormat = DataFormat.TwosComplement)]
      public GKaraokeThemeType.Enum requested_theme
      {
        get { return _requested_theme ?? default(GKaraokeThemeType.Enum); }
        set { _requested_theme = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool requested_themeSpecified
      {
        get { return _requested_theme != null; }
        set { if(value == (_requested_theme == null)) _requested_theme = value ? this.requested_theme : (GKaraokeThemeType.Enum?)null; }
      }
      private bool ShouldSerializerequested_theme() { return requested_themeSpecified; }
      private void Resetrequested_theme() { requested_themeSpecified = false; }

      [ProtoMember(8, IsRequired = false, Name=@"is_sample", DataFormat = DataFormat.Default)]
      public bool is_sample
      {
        // Absent reads as false, the same as an explicit false; is_sampleSpecified tells the two
        // apart.
        get { return _is_sample ?? default(bool); }
        set { _is_sample = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool is_sampleSpecified
      {
        get { return _is_sample != null; }
        set { if(value == (_is_sample == null)) _is_sample = value ? this.is_sample : (bool?)null; }
      }
      private bool ShouldSerializeis_sample() { return is_sampleSpecified; }
      private void Resetis_sample() { is_sampleSpecified = false; }

      [ProtoMember(9, IsRequired = false, Name=@"duration_karaoke_sec", DataFormat = DataFormat.TwosComplement)]
      public int duration_karaoke_sec
      {
        get { return _duration_karaoke_sec ?? default(int); }
        set { _duration_karaoke_sec = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool duration_karaoke_secSpecified
      {
        get { return _duration_karaoke_sec != null; }
        set { if(value == (_duration_karaoke_sec == null)) _duration_karaoke_sec = value ? this.duration_karaoke_sec : (int?)null; }
      }
      private bool ShouldSerializeduration_karaoke_sec() { return duration_karaoke_secSpecified; }
      private void Resetduration_karaoke_sec() { duration_karaoke_secSpecified = false; }

      [ProtoMember(10, IsRequired = false, Name=@"asset_access", DataFormat = DataFormat.TwosComplement)]
      public GAssetAccess.Enum asset_access
      {
        get { return _asset_access ?? default(GAssetAccess.Enum); }
        set { _asset_access = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool asset_accessSpecified
      {
        get { return _asset_access != null; }
        set { if(value == (_asset_access == null)) _asset_access = value ? this.asset_access : (GAssetAccess.Enum?)null; }
      }
      private bool ShouldSerializeasset_access() { return asset_accessSpecified; }
      private void Resetasset_access() { asset_accessSpecified = false; }

      [ProtoMember(11, IsRequired = false, Name=@"partner_id", DataFormat = DataFormat.Default)]
      public string partner_id
      {
        get { return _partner_id ?? ""; }
        set { _partner_id = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool partner_idSpecified
      {
        get { return _partner_id != null; }
        set { if(value == (_partner_id == null)) _partner_id = value ? this.partner_id : (string)null; }
      }
      private bool ShouldSerializepartner_id() { return partner_idSpecified; }
      private void Resetpartner_id() { partner_idSpecified = false; }

      /// <summary>
      /// Holds wire fields this record does not declare, so they survive a read followed by a
      /// write; the store is created only when createIfMissing is true.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Separate from each nested record's store; unknown fields of the outer message land here.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

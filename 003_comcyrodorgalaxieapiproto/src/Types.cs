/*
 * Declares the API's shared enumerations as nested Enum types inside message classes that have no
 * fields, plus one message, Throwing, that lists error kinds. Because the wrapper classes are
 * otherwise empty, they act as scopes that let several enums reuse the name Enum and member names
 * such as NONE, GUEST and SONG without clashing. Each class still implements IExtensible, so an
 * instance read from the wire keeps any fields it did not declare. The numbers given in ProtoEnum
 * are what travel on the wire, not the declaration order or the names.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

#pragma warning disable CS1591, CS0612, NS1591, NS1573, NS0612
namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Message whose only field is a repeated list of GError.Type.Enum values under tag 1; an empty
  /// list writes nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Throwing")]
  public class Throwing : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and created up front so the getter never returns null; with no setter, the
    /// deserializer appends into this same list rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GError.Type.Enum> _e = new global::System.Collections.Generic.List<GError.Type.Enum>();
    /// <summary>
    /// TwosComplement writes each enum value as a plain varint, and because IsPacked is not set,
    /// each element is written as its own tagged entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"e", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GError.Type.Enum> e
    {
      get { return _e; }
    }

    /// <summary>
    /// Holds fields this class does not declare and is created on demand by the library.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Scope for the response flag enum; the class itself has no fields, so serializing an instance
  /// writes only retained unknown fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GResponseFlag")]
  public class GResponseFlag : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Values start at 0, so default(Enum) is CURRENT_PROFILE_DELETED, and a zero-initialised
    /// variable of this type reads as that member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"CURRENT_PROFILE_DELETED", Value=0)]
      CURRENT_PROFILE_DELETED = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CURRENT_PROFILE_RESET", Value=1)]
      CURRENT_PROFILE_RESET = 1
    }

  }

  /// <summary>
  /// Scope for reason codes, numbered 0 to 3 with no gaps.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GReasonCode")]
  public class GReasonCode : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// The member with value 0 is what default(Enum) and any unset variable of this type hold.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ROVI_METADATA_ACCESS_DENIED", Value=0)]
      ROVI_METADATA_ACCESS_DENIED = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ROVI_ID_ABSENT", Value=1)]
      ROVI_ID_ABSENT = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ROVI_DATA_ABSENT", Value=2)]
      ROVI_DATA_ABSENT = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ROVI_NO_PIC_WITH_BORDER", Value=3)]
      ROVI_NO_PIC_WITH_BORDER = 3
    }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSubscriptionPlan")]
  public class GSubscriptionPlan : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Declared out of numeric order: BASIC and PREMIUM are 1 and 2, GUEST is 3 and PREMIUM_TRIAL
    /// is 4, so comparisons, switches and sorting must go by these numbers, and sorting by value
    /// puts GUEST after PREMIUM.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      /// <summary>
      /// NONE is 0, so a default-initialised value of this enum reads as NONE.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUEST", Value=3)]
      GUEST = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BASIC", Value=1)]
      BASIC = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PREMIUM", Value=2)]
      PREMIUM = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PREMIUM_TRIAL", Value=4)]
      PREMIUM_TRIAL = 4
    }

  }

  /// <summary>
  /// Scope for subscription types, separate from GSubscriptionPlan.Enum even though both declare
  /// GUEST and NONE.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSubscriptionType")]
  public class GSubscriptionType : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Numbers are sparse: NONE is 12 rather than 0, and 11, 13 and 14 have no member, so
    /// default(Enum) is OPERATOR_SSO, not NONE.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_SSO", Value=0)]
      OPERATOR_SSO = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_ACCOUNT", Value=1)]
      OPERATOR_ACCOUNT = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WATERMARK", Value=2)]
      WATERMARK = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GRACE_PERIOD", Value=3)]
      GRACE_PERIOD = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INTERNAL_STORE", Value=4)]
      INTERNAL_STORE = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADOBE_PASS", Value=5)]
      ADOBE_PASS = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"APP_STORE", Value=6)]
      APP_STORE = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PLAY_STORE", Value=7)]
      PLAY_STORE = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CYRODOR_TRIAL", Value=8)]
      CYRODOR_TRIAL = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CMS", Value=9)]
      CMS = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUEST", Value=10)]
      GUEST = 10,
            
      /// <summary>
      /// GUEST here is 10 and NONE is 12, while in GSubscriptionPlan they are 3 and 0, so casting
      /// between the two enums by number would map them to different members.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=12)]
      NONE = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PROMO_CODE", Value=15)]
      PROMO_CODE = 15,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_DEVICE", Value=16)]
      OPERATOR_DEVICE = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SECURED_TOKEN", Value=17)]
      SECURED_TOKEN = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ANONYMOUS", Value=18)]
      ANONYMOUS = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PREAUTHORIZED", Value=19)]
      PREAUTHORIZED = 19,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_OAUTH", Value=20)]
      OPERATOR_OAUTH = 20,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SOFTSLATE", Value=21)]
      SOFTSLATE = 21,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SELF_SERVE", Value=22)]
      SELF_SERVE = 22,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RECURLY", Value=23)]
      RECURLY = 23,
            
      [global::ProtoBuf.ProtoEnum(Name=@"AIRFIND", Value=24)]
      AIRFIND = 24,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GOODIE", Value=25)]
      GOODIE = 25,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACCESS_CODE", Value=26)]
      ACCESS_CODE = 26
    }

  }

  /// <summary>
  /// Scope for trial kinds; 0 is NONE, so default(Enum) means no trial type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPremiumTrialType")]
  public class GPremiumTrialType : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INTERVAL", Value=1)]
      INTERVAL = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FIXED", Value=2)]
      FIXED = 2
    }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GLikeableType")]
  public class GLikeableType : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Values start at 1 with no 0 member, so default(Enum) is the unnamed value 0 and matches none
    /// of the members below.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ARTIST", Value=1)]
      ARTIST = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ALBUM", Value=2)]
      ALBUM = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SONG", Value=3)]
      SONG = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL", Value=4)]
      CHANNEL = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VIDEO", Value=5)]
      VIDEO = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VIBE_CHANNEL", Value=6)]
      VIBE_CHANNEL = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CONCERT", Value=7)]
      CONCERT = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE", Value=8)]
      KARAOKE = 8
    }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GLikeStatus")]
  public class GLikeStatus : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Also starts at 1: UNSPECIFIED is 1, not 0, so a zeroed value is not UNSPECIFIED.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNSPECIFIED", Value=1)]
      UNSPECIFIED = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LIKED", Value=2)]
      LIKED = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BANNED", Value=3)]
      BANNED = 3
    }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GStopReason")]
  public class GStopReason : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Values run 1 to 6 with no 0 member, so default(Enum) is 0 and lies outside the named set.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NEXT", Value=1)]
      NEXT = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SKIP_NEXT", Value=2)]
      SKIP_NEXT = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SKIP_PREVIOUS", Value=3)]
      SKIP_PREVIOUS = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ERROR", Value=4)]
      ERROR = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STOP_BY_USER", Value=5)]
      STOP_BY_USER = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STOP_AUTO", Value=6)]
      STOP_AUTO = 6
    }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GVideoPlaySource")]
  public class GVideoPlaySource : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Values run 0 to 8 with no gaps, and VIDEO_TUNER, being 0, is the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_TUNER", Value=0)]
      VIDEO_TUNER = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_BROWSE", Value=1)]
      VIDEO_BROWSE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAVORITES", Value=2)]
      FAVORITES = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HISTORY", Value=3)]
      HISTORY = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEARCH", Value=4)]
      SEARCH = 4,
            
      /// <summary>
      /// SONG is 5 here but 3 in GLikeableType.Enum; the shared name does not mean a shared number.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SONG", Value=5)]
      SONG = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"USER_PLAYLIST", Value=6)]
      USER_PLAYLIST = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RECOMMENDATION", Value=7)]
      RECOMMENDATION = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RELATED", Value=8)]
      RELATED = 8
    }

  }

}

#pragma warning restore CS1591, CS0612, NS1591, NS1573, NS0612

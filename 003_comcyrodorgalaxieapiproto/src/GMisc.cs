/*
 * Declares small protocol buffer contracts shared by the API. Most types are field-less message
 * classes that only wrap a nested enum named Enum, so values are written as GPlatform.Enum.WEB and
 * the like. Two messages, GProduct and GClientApp, carry one required name string. Enum fields are
 * encoded by their Value numbers, not by names or declaration order, so renaming a member keeps
 * old data readable but changing a number does not. Every class keeps an extension object so
 * fields it doesn't declare can survive a read and write.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace com.cyrodor.galaxie.api.proto
{

  /// <summary>
  /// The class has no fields of its own; it serves as the container of the platform enum and of
  /// extension data.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GPlatform")]
  [global::System.Serializable]
  public class GPlatform : global::ProtoBuf.IExtensible
  {
    public GPlatform() {}
    
    /// <summary>
    /// Numbers run from 0 to 36 with no member at 5, so DREAMGALLERY follows MEDIAROOM at 6. A new
    /// platform needs a number not already used, since the number is what gets stored.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"IPHONE", Value=0)]
      IPHONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"IPAD", Value=1)]
      IPAD = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ANDROID", Value=2)]
      ANDROID = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WEB", Value=3)]
      WEB = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MEDIAROOM", Value=4)]
      MEDIAROOM = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DREAMGALLERY", Value=6)]
      DREAMGALLERY = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GALAXIEWEBSITE", Value=7)]
      GALAXIEWEBSITE = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"METROLOGICAL", Value=8)]
      METROLOGICAL = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ARRIS", Value=9)]
      ARRIS = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ESPIAL", Value=10)]
      ESPIAL = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SMART_TV_DEMO", Value=11)]
      SMART_TV_DEMO = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PSEUDO_GENERATOR", Value=12)]
      PSEUDO_GENERATOR = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SONOS", Value=13)]
      SONOS = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WATERMARK", Value=14)]
      WATERMARK = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TIVO", Value=15)]
      TIVO = 15,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EMBED", Value=16)]
      EMBED = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SMC_USB", Value=17)]
      SMC_USB = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADTH", Value=18)]
      ADTH = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FUTURE_PLATFORM_1", Value=19)]
      FUTURE_PLATFORM_1 = 19,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FUTURE_PLATFORM_2", Value=20)]
      FUTURE_PLATFORM_2 = 20,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FUTURE_PLATFORM_3", Value=21)]
      FUTURE_PLATFORM_3 = 21,
            
      /// <summary>
      /// Related names are separate numbers, not flags: ANDROID is 2 and ANDROID_TABLET is 22, with
      /// further ANDROID_ variants at 32, 33 and 35, so a test for one value matches none of the
      /// others.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ANDROID_TABLET", Value=22)]
      ANDROID_TABLET = 22,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHROMECAST", Value=23)]
      CHROMECAST = 23,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TEO", Value=24)]
      TEO = 24,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WEB_BUSINESS", Value=25)]
      WEB_BUSINESS = 25,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OSECLOUD", Value=26)]
      OSECLOUD = 26,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MUSIC_WEBSITES", Value=27)]
      MUSIC_WEBSITES = 27,
            
      [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_API", Value=28)]
      KARAOKE_API = 28,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SMART_SPEAKER", Value=29)]
      SMART_SPEAKER = 29,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CLIQ_API", Value=30)]
      CLIQ_API = 30,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MUSIC_SERVICE", Value=31)]
      MUSIC_SERVICE = 31,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ANDROID_HUAWEI", Value=32)]
      ANDROID_HUAWEI = 32,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ANDROID_TABLET_HUAWEI", Value=33)]
      ANDROID_TABLET_HUAWEI = 33,
            
      /// <summary>
      /// Platforms the app's header code names; they take the free numbers from 34.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"IOS", Value=34)]
      IOS = 34,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ANDROID_BOX", Value=35)]
      ANDROID_BOX = 35,
            
      /// <summary>
      /// The last member takes 36, the highest number. Enum values encode as varints, so any number
      /// up to 127 still takes one byte.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"AMAZON", Value=36)]
      AMAZON = 36
    }
  
    /// <summary>
    /// Lazily holds fields read from the wire that this contract doesn't declare.
    /// Extensible.GetExtensionObject creates the store only when createIfMissing is true and
    /// otherwise may return null.
    /// </summary>
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single-field message; GClientApp below has the same shape, so the two are told apart only by
  /// the message type they appear in.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GProduct")]
  [global::System.Serializable]
  public class GProduct : global::ProtoBuf.IExtensible
  {
    public GProduct() {}
    
    private string _name;
    /// <summary>
    /// IsRequired means protobuf-net always writes this field instead of skipping it as a default.
    /// There is no Specified flag or fallback here, so name reads as null until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same layout as GProduct: one required name string at tag 1, plus extension storage.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GClientApp")]
  [global::System.Serializable]
  public class GClientApp : global::ProtoBuf.IExtensible
  {
    public GClientApp() {}
    
    /// <summary>
    /// Tag 1 here does not clash with GProduct's tag 1, because field tags are scoped to the
    /// message that declares them.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps the three mix choices, numbered 0 to 2. A_C_MIX is a value of its own, not a bit
  /// combination of A_MIX and C_MIX: since A_MIX is 0, A_MIX | C_MIX gives 1, not 2.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GKaraokeMixType")]
  [global::System.Serializable]
  public class GKaraokeMixType : global::ProtoBuf.IExtensible
  {
    public GKaraokeMixType() {}
    
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"A_MIX", Value=0)]
      A_MIX = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"C_MIX", Value=1)]
      C_MIX = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"A_C_MIX", Value=2)]
      A_C_MIX = 2
    }
  
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two-value theme choice; BLACK at 0 is also what default(GKaraokeThemeType.Enum) yields in C#.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GKaraokeThemeType")]
  [global::System.Serializable]
  public class GKaraokeThemeType : global::ProtoBuf.IExtensible
  {
    public GKaraokeThemeType() {}
    
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"BLACK", Value=0)]
      BLACK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ANIMATED", Value=1)]
      ANIMATED = 1
    }
  
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// UNSPECIFIED is number 2, not 0, so the C# default of this enum is MENU rather than
  /// UNSPECIFIED.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GApplicationStartSource")]
  [global::System.Serializable]
  public class GApplicationStartSource : global::ProtoBuf.IExtensible
  {
    public GApplicationStartSource() {}
    
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MENU", Value=0)]
      MENU = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TRIGGER", Value=1)]
      TRIGGER = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNSPECIFIED", Value=2)]
      UNSPECIFIED = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SMC_PRODUCT_REGISTRATION_FORM", Value=3)]
      SMC_PRODUCT_REGISTRATION_FORM = 3
    }
  
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GNextSongActionType")]
  [global::System.Serializable]
  public class GNextSongActionType : global::ProtoBuf.IExtensible
  {
    public GNextSongActionType() {}
    
    /// <summary>
    /// Members are declared out of numeric order. SKIP_ERROR is 3 though it is listed after
    /// BAN_ALBUM (6), and no member has 2, so the set is 0, 1 and 3 to 8. Enum.GetValues returns
    /// them sorted by value, not in this listed order.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NEXT", Value=0)]
      NEXT = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SKIP", Value=1)]
      SKIP = 1,
            
      /// <summary>
      /// BAN_SONG, BAN_ARTIST and BAN_ALBUM form the run 4 to 6; the other SKIP codes sit at 1, 3
      /// and 7.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"BAN_SONG", Value=4)]
      BAN_SONG = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BAN_ARTIST", Value=5)]
      BAN_ARTIST = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BAN_ALBUM", Value=6)]
      BAN_ALBUM = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SKIP_ERROR", Value=3)]
      SKIP_ERROR = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SKIP_NOT_PLAYED", Value=7)]
      SKIP_NOT_PLAYED = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SMART_TUNER", Value=8)]
      SMART_TUNER = 8
    }
  
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three playout outcomes numbered 0 to 2 with no gaps; PLAYED is the C# default value.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GPlayoutAction")]
  [global::System.Serializable]
  public class GPlayoutAction : global::ProtoBuf.IExtensible
  {
    public GPlayoutAction() {}
    
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"PLAYED", Value=0)]
      PLAYED = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STOPPED", Value=1)]
      STOPPED = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COMPLETED", Value=2)]
      COMPLETED = 2
    }
  
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Container for event kinds; like the other wrappers, an instance serializes as an empty message
  /// plus any extension data.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GEventType")]
  [global::System.Serializable]
  public class GEventType : global::ProtoBuf.IExtensible
  {
    public GEventType() {}
    
    /// <summary>
    /// Fifteen members cover every number from 0 to 14 exactly once, though the list is not in
    /// order. The station variants 9, 12, 13 and 14 sit right after TUNE_STATION, and TUNE_SONG
    /// resumes at 3. A new event therefore has to take 15 or higher.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"PLAY_SONG", Value=0)]
      PLAY_SONG = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNE_ARTIST", Value=1)]
      TUNE_ARTIST = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNE_STATION", Value=2)]
      TUNE_STATION = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNE_VIBE_STATION", Value=9)]
      TUNE_VIBE_STATION = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNE_META_STATION", Value=12)]
      TUNE_META_STATION = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNE_MIX_STATION", Value=13)]
      TUNE_MIX_STATION = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNE_RADIO_STATION", Value=14)]
      TUNE_RADIO_STATION = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNE_SONG", Value=3)]
      TUNE_SONG = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNE_ALBUM", Value=4)]
      TUNE_ALBUM = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PLAY_VIDEO", Value=5)]
      PLAY_VIDEO = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNE_VIDEO_PLAYLIST", Value=6)]
      TUNE_VIDEO_PLAYLIST = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNE_USER_VIDEO_PLAYLIST", Value=7)]
      TUNE_USER_VIDEO_PLAYLIST = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNE_FAVORITE_VIDEOS", Value=8)]
      TUNE_FAVORITE_VIDEOS = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PLAY_CONCERT", Value=10)]
      PLAY_CONCERT = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PLAY_KARAOKE", Value=11)]
      PLAY_KARAOKE = 11
    }
  
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GPublicityDataOptions")]
  [global::System.Serializable]
  public class GPublicityDataOptions : global::ProtoBuf.IExtensible
  {
    public GPublicityDataOptions() {}
    
    /// <summary>
    /// Numbering starts at 1, so default(GPublicityDataOptions.Enum) is 0 and matches no named
    /// member; Enum.IsDefined returns false for it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"PUB_BOTTOM_BANNER_SMALL", Value=1)]
      PUB_BOTTOM_BANNER_SMALL = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PUB_BOTTOM_BANNER_MEDIUM", Value=2)]
      PUB_BOTTOM_BANNER_MEDIUM = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PUB_BOTTOM_BANNER_LARGE", Value=3)]
      PUB_BOTTOM_BANNER_LARGE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PUB_SCREENSAVER_SMALL", Value=4)]
      PUB_SCREENSAVER_SMALL = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PUB_SCREENSAVER_MEDIUM", Value=5)]
      PUB_SCREENSAVER_MEDIUM = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PUB_SCREENSAVER_LARGE", Value=6)]
      PUB_SCREENSAVER_LARGE = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PUB_SIDE_BANNER_RIGHT", Value=7)]
      PUB_SIDE_BANNER_RIGHT = 7
    }
  
    private IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

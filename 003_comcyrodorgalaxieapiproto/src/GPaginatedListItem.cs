/*
 * Represents one entry of a paginated list as a protobuf-net message. It has a required type
 * discriminator (field 1) plus optional nested message slots for songs, albums, artists, channels,
 * nested lists, media, history, karaoke, recommendations, library items and cart items. The nested
 * Type class only wraps the Enum that the type field uses. Nothing in this class links the type
 * value to which slot is filled, or stops several slots from being set at once. There are 30 kinds
 * against 19 slots.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.cyrodor.galaxie.api.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPaginatedListItem")]
  public class GPaginatedListItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net uses this parameterless constructor to create instances while deserializing.
    /// Every slot starts null and type starts at 0.
    /// </summary>
    public GPaginatedListItem() {}
    
    /// <summary>
    /// The enum has no member with value 0, so a freshly constructed item holds (Enum)0, which
    /// matches none of the named members, until type is assigned.
    /// </summary>
    private GPaginatedListItem.Type.Enum _type;
    /// <summary>
    /// Stored as the member's numeric value in a varint, so the numbers in Type.Enum are the wire
    /// contract, not the member names.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPaginatedListItem.Type.Enum type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Each payload slot starts as null, the default of a reference type. A null slot is not
    /// written, and an absent slot reads back as null, with no fallback object created.
    /// </summary>
    private GSong _song = default(GSong);
    /// <summary>
    /// Message slots carry no separate presence flag; null itself means absent. The (string)null
    /// cast on the next attribute only selects a DefaultValue constructor overload for a null
    /// argument.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"song", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GSong song {
      get { return _song; }
      set { _song = value; }
    }
    private GAlbum _album = default(GAlbum);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"album", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GAlbum album {
      get { return _album; }
      set { _album = value; }
    }
    private GArtist _artist = default(GArtist);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"artist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GArtist artist {
      get { return _artist; }
      set { _artist = value; }
    }
    private GChannel _channel = default(GChannel);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GChannel channel {
      get { return _channel; }
      set { _channel = value; }
    }
    /// <summary>
    /// Field 6 holds another GPaginatedList, so an item can contain a whole list whose items can
    /// contain lists again.
    /// </summary>
    private GPaginatedList _paginated_list = default(GPaginatedList);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"paginated_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GPaginatedList paginated_list {
      get { return _paginated_list; }
      set { _paginated_list = value; }
    }
    /// <summary>
    /// Tags jump from 6 to 8 here because tag 7 belongs to history_item, which is declared further
    /// down.
    /// </summary>
    private GImage _image = default(GImage);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GImage image {
      get { return _image; }
      set { _image = value; }
    }
    private GVideo _video = default(GVideo);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"video", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GVideo video {
      get { return _video; }
      set { _video = value; }
    }
    private GVideoPlaylistItem _video_playlist_item = default(GVideoPlaylistItem);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"video_playlist_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GVideoPlaylistItem video_playlist_item {
      get { return _video_playlist_item; }
      set { _video_playlist_item = value; }
    }
    private GVideoPlaylistInfo _video_playlist_info = default(GVideoPlaylistInfo);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"video_playlist_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GVideoPlaylistInfo video_playlist_info {
      get { return _video_playlist_info; }
      set { _video_playlist_info = value; }
    }
    /// <summary>
    /// Declared after tag 11 but numbered 7. Wire identity comes from the number, so its position
    /// in the source does not matter, and 7 is already taken for any new slot.
    /// </summary>
    private GHistoryItem _history_item = default(GHistoryItem);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"history_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GHistoryItem history_item {
      get { return _history_item; }
      set { _history_item = value; }
    }
    private GConcert _concert = default(GConcert);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"concert", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GConcert concert {
      get { return _concert; }
      set { _concert = value; }
    }
    /// <summary>
    /// The property name is camel case, unlike its neighbours. In binary data only tag 13
    /// identifies the field, so the C# and contract names can differ without affecting it.
    /// </summary>
    private GVibeTag _vibeTag = default(GVibeTag);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"vibeTag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GVibeTag vibeTag {
      get { return _vibeTag; }
      set { _vibeTag = value; }
    }
    private GKaraoke _karaoke = default(GKaraoke);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"karaoke", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GKaraoke karaoke {
      get { return _karaoke; }
      set { _karaoke = value; }
    }
    private GRecommendation _recommendation = default(GRecommendation);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"recommendation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GRecommendation recommendation {
      get { return _recommendation; }
      set { _recommendation = value; }
    }
    private GLibraryItem _library_item = default(GLibraryItem);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"library_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GLibraryItem library_item {
      get { return _library_item; }
      set { _library_item = value; }
    }
    private GCartItem _cart_item = default(GCartItem);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"cart_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GCartItem cart_item {
      get { return _cart_item; }
      set { _cart_item = value; }
    }
    private GRecommendationList _recommendation_list = default(GRecommendationList);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"recommendation_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GRecommendationList recommendation_list {
      get { return _recommendation_list; }
      set { _recommendation_list = value; }
    }
    private GKaraokePack _karaoke_pack = default(GKaraokePack);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"karaoke_pack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GKaraokePack karaoke_pack {
      get { return _karaoke_pack; }
      set { _karaoke_pack = value; }
    }
    private GKaraokeOrderSummary _karaoke_order_summary = default(GKaraokeOrderSummary);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"karaoke_order_summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public GKaraokeOrderSummary karaoke_order_summary {
      get { return _karaoke_order_summary; }
      set { _karaoke_order_summary = value; }
    }
    /// <summary>
    /// Keeps fields with unknown tags, so reserializing does not drop them.
    /// Extensible.GetExtensionObject creates it lazily when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    /// <summary>
    /// Holds no fields of its own. It serves as a container so the enum is referenced as
    /// GPaginatedListItem.Type.Enum, the same shape as GKaraokeMixType.Enum.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Type")]
    public class Type : global::ProtoBuf.IExtensible {
      public Type() {}
      
      /// <summary>
      /// Each member's ProtoEnum Value equals its C# value, running from 1 to 30 without gaps.
      /// Those numbers are what is stored, so existing members must keep them, and a new member
      /// needs an unused number of 31 or above.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum {
            [global::ProtoBuf.ProtoEnum(Name=@"TRACK", Value=1)]
            TRACK = 1,
            /// <summary>
            /// Enum values and field tags are separate numberings. For example, ALBUM is 2 but the
            /// album slot is tag 3, while VIBE_TAG and the vibeTag slot both happen to be 13.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ALBUM", Value=2)]
            ALBUM = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"ARTIST", Value=3)]
            ARTIST = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL", Value=4)]
            CHANNEL = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"TUNE_HISTORY", Value=5)]
            TUNE_HISTORY = 5,
            [global::ProtoBuf.ProtoEnum(Name=@"PLAY_HISTORY", Value=6)]
            PLAY_HISTORY = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"IMAGE", Value=7)]
            IMAGE = 7,
            [global::ProtoBuf.ProtoEnum(Name=@"VIDEO", Value=8)]
            VIDEO = 8,
            [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_PLAYLIST_ITEM", Value=9)]
            VIDEO_PLAYLIST_ITEM = 9,
            [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_PLAYLIST_INFO", Value=10)]
            VIDEO_PLAYLIST_INFO = 10,
            [global::ProtoBuf.ProtoEnum(Name=@"CONCERT", Value=11)]
            CONCERT = 11,
            [global::ProtoBuf.ProtoEnum(Name=@"VIBE_CHANNEL", Value=12)]
            VIBE_CHANNEL = 12,
            [global::ProtoBuf.ProtoEnum(Name=@"VIBE_TAG", Value=13)]
            VIBE_TAG = 13,
            [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE", Value=14)]
            KARAOKE = 14,
            [global::ProtoBuf.ProtoEnum(Name=@"RECOMMENDATION", Value=15)]
            RECOMMENDATION = 15,
            [global::ProtoBuf.ProtoEnum(Name=@"LIBRARY_ITEM", Value=16)]
            LIBRARY_ITEM = 16,
            [global::ProtoBuf.ProtoEnum(Name=@"CART_ITEM", Value=17)]
            CART_ITEM = 17,
            [global::ProtoBuf.ProtoEnum(Name=@"RECOMMENDATION_LIST", Value=18)]
            RECOMMENDATION_LIST = 18,
            [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_PACK", Value=19)]
            KARAOKE_PACK = 19,
            [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_ORDER_SUMMARY", Value=20)]
            KARAOKE_ORDER_SUMMARY = 20,
            [global::ProtoBuf.ProtoEnum(Name=@"META_CHANNEL", Value=21)]
            META_CHANNEL = 21,
            /// <summary>
            /// Kinds the client reads that were not numbered here; they take the free numbers from 22.
            /// TRACK_WITH_EVENT carries song and history_item; CHANNEL_WITH_EVENT carries history_item
            /// and the payload its event type names; MIX_SOURCE_CHANNEL and RECENTLY_PLAYED_ITEM carry channel.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"TRACK_WITH_EVENT", Value=22)]
            TRACK_WITH_EVENT = 22,
            [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_WITH_EVENT", Value=23)]
            CHANNEL_WITH_EVENT = 23,
            [global::ProtoBuf.ProtoEnum(Name=@"MIX_SOURCE_CHANNEL", Value=24)]
            MIX_SOURCE_CHANNEL = 24,
            [global::ProtoBuf.ProtoEnum(Name=@"RECENTLY_PLAYED_ITEM", Value=25)]
            RECENTLY_PLAYED_ITEM = 25,
            /// <summary>
            /// PODCAST_PROGRAM through RECENTLY_PLAYED_PROGRAM have no payload slot named after
            /// them in this class, and neither do TUNE_HISTORY, PLAY_HISTORY, VIBE_CHANNEL or
            /// META_CHANNEL.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"PODCAST_PROGRAM", Value=26)]
            PODCAST_PROGRAM = 26,
            [global::ProtoBuf.ProtoEnum(Name=@"PODCAST_SHOW", Value=27)]
            PODCAST_SHOW = 27,
            [global::ProtoBuf.ProtoEnum(Name=@"USER_DEFINED_PLAYLIST", Value=28)]
            USER_DEFINED_PLAYLIST = 28,
            [global::ProtoBuf.ProtoEnum(Name=@"RECENTLY_PLAYED_SHOW", Value=29)]
            RECENTLY_PLAYED_SHOW = 29,
            [global::ProtoBuf.ProtoEnum(Name=@"RECENTLY_PLAYED_PROGRAM", Value=30)]
            RECENTLY_PLAYED_PROGRAM = 30
      }
  
      /// <summary>
      /// Type has its own unknown-field store, separate from the outer item's, even though it
      /// defines no fields.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
  }
  
}

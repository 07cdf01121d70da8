#pragma warning disable CS1591, CS0612, NS1591, NS1612, NS1613
#region Designer generated code
using ProtoBuf;
namespace com.cyrodor.galaxie.api.proto
{
/// <summary>
/// GDataOption declares no ProtoMember fields, so an instance serializes as an empty message apart
/// from unknown fields kept in its extension object. The Name here is the message name protobuf-net
/// reports for this type, for example in a generated .proto schema.
/// </summary>
[System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GDataOption")]
public class GDataOption : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// protobuf-net creates instances through this public parameterless constructor when
  /// deserializing. The constructor does nothing, so a new instance starts with a null extension
  /// object.
  /// </summary>
  public GDataOption() {}
  
  /// <summary>
  /// Stays null until protobuf-net or a caller asks for it with createIfMissing true. Once created,
  /// it holds the raw bytes of any field read from the wire that this class does not declare, which
  /// here means every field. Those bytes are written back when the instance is serialized again.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  /// <summary>
  /// As an explicit interface implementation, this is reachable only through an IExtensible
  /// reference. Passing the field by ref lets Extensible.GetExtensionObject store a newly created
  /// extension into it. With createIfMissing false, it returns the current value, which may be
  /// null.
  /// </summary>
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  /// <summary>
  /// Nested inside GDataOption, so code refers to it as GDataOption.Enum. The other three classes
  /// in this file each nest their own Enum, and only the enclosing type tells them apart. The
  /// declared values are all distinct but neither sorted nor contiguous: 1, 10, 12 to 18, 23, 24,
  /// 27, 28, 30, 31 and 34 to 45 have no member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Enum")]
  public enum Enum
  {
            
    /// <summary>
    /// GENRE_CHANNELS holds the lowest value, 2, so no member has 0 or 1. default(GDataOption.Enum)
    /// is therefore 0, an unnamed value whose ToString() is "0". Likewise, (GDataOption.Enum)10
    /// compiles and yields 10 with no name.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"GENRE_CHANNELS", Value=2)]
    GENRE_CHANNELS = 2,
            
    /// <summary>
    /// Despite its name, this member still holds value 3, so that number keeps mapping to this name
    /// in both directions.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"OBSOLETE_SONG_LYRICS", Value=3)]
    OBSOLETE_SONG_LYRICS = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SONG_ARTISTS", Value=4)]
    SONG_ARTISTS = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SONG_ALBUM", Value=5)]
    SONG_ALBUM = 5,
            
    /// <summary>
    /// Declaration order follows the name prefix, not the number: 46 sits between 5 and 84 inside
    /// the song group. Enum.GetValues returns members sorted by value, so a list built that way
    /// comes out in a different order from this source.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SONG_LIKE_STATUS", Value=46)]
    SONG_LIKE_STATUS = 46,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SONG_LYRICS_AVAILABILITY", Value=84)]
    SONG_LYRICS_AVAILABILITY = 84,
            
    /// <summary>
    /// The song members take 3, 4, 5, 46, 84 and 121. Grouping by prefix is only source layout; on
    /// the wire a protobuf enum travels as its number alone, never its name.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SONG_SEARCH_LINK", Value=121)]
    SONG_SEARCH_LINK = 121,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALBUM_REVIEW", Value=6)]
    ALBUM_REVIEW = 6,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALBUM_YEAR", Value=7)]
    ALBUM_YEAR = 7,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALBUM_LABEL", Value=8)]
    ALBUM_LABEL = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALBUM_TRACK_COUNT", Value=9)]
    ALBUM_TRACK_COUNT = 9,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALBUM_ARTISTS", Value=11)]
    ALBUM_ARTISTS = 11,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALBUM_LIKE_STATUS", Value=47)]
    ALBUM_LIKE_STATUS = 47,
            
    /// <summary>
    /// Album covers form small, medium and large triples on consecutive numbers: bordered covers
    /// take 62 to 64, plain covers 65 to 67. Artist pictures repeat this with 71 to 76. Programmer
    /// pictures split their triples, with borders at 68 to 70 and plain sizes at 140 to 142.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ALBUM_COVER_BORDER_SMALL", Value=62)]
    ALBUM_COVER_BORDER_SMALL = 62,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALBUM_COVER_BORDER_MEDIUM", Value=63)]
    ALBUM_COVER_BORDER_MEDIUM = 63,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALBUM_COVER_BORDER_LARGE", Value=64)]
    ALBUM_COVER_BORDER_LARGE = 64,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALBUM_COVER_SMALL", Value=65)]
    ALBUM_COVER_SMALL = 65,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALBUM_COVER_MEDIUM", Value=66)]
    ALBUM_COVER_MEDIUM = 66,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALBUM_COVER_LARGE", Value=67)]
    ALBUM_COVER_LARGE = 67,
            
    /// <summary>
    /// CURRENT_CHANNEL's value 83 falls between OPERATOR_LOGO_LARGE (82) and
    /// SONG_LYRICS_AVAILABILITY (84), so neighbouring numbers here belong to unrelated prefixes.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CURRENT_CHANNEL", Value=83)]
    CURRENT_CHANNEL = 83,
            
    /// <summary>
    /// Channel members use 19 to 22, 25, 26, 48, 77, 79 and 115. CHANNEL_SHORT_DESCRIPTION is
    /// listed second even though it carries the highest of these numbers.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_DESCRIPTION", Value=19)]
    CHANNEL_DESCRIPTION = 19,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_SHORT_DESCRIPTION", Value=115)]
    CHANNEL_SHORT_DESCRIPTION = 115,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_ARTISTS_DESCRIPTION", Value=20)]
    CHANNEL_ARTISTS_DESCRIPTION = 20,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_PROGRAMMER", Value=21)]
    CHANNEL_PROGRAMMER = 21,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_FAVORITES_SUMMARY", Value=22)]
    CHANNEL_FAVORITES_SUMMARY = 22,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_RECENT_SONGS", Value=25)]
    CHANNEL_RECENT_SONGS = 25,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_GENRE", Value=26)]
    CHANNEL_GENRE = 26,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_LIKE_STATUS", Value=48)]
    CHANNEL_LIKE_STATUS = 48,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_SMART_STATUS", Value=77)]
    CHANNEL_SMART_STATUS = 77,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_IS_SMART_ENABLED", Value=79)]
    CHANNEL_IS_SMART_ENABLED = 79,
            
    /// <summary>
    /// VIBE_CHANNEL_TAGS sits with the channel group in the source, but its value 99 lies inside
    /// the operator and concert range.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"VIBE_CHANNEL_TAGS", Value=99)]
    VIBE_CHANNEL_TAGS = 99,
            
    /// <summary>
    /// Artist members take 29, 32, 33, 49, the picture block 71 to 76, then 114 and 135 to 139. The
    /// four karaoke-related members from 136 to 139 are consecutive.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_BIO", Value=29)]
    ARTIST_BIO = 29,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_RELATED_ARTISTS", Value=32)]
    ARTIST_RELATED_ARTISTS = 32,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_CHANNELS", Value=33)]
    ARTIST_CHANNELS = 33,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_LIKE_STATUS", Value=49)]
    ARTIST_LIKE_STATUS = 49,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_PIC_BORDER_SMALL", Value=71)]
    ARTIST_PIC_BORDER_SMALL = 71,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_PIC_BORDER_MEDIUM", Value=72)]
    ARTIST_PIC_BORDER_MEDIUM = 72,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_PIC_BORDER_LARGE", Value=73)]
    ARTIST_PIC_BORDER_LARGE = 73,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_PIC_SMALL", Value=74)]
    ARTIST_PIC_SMALL = 74,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_PIC_MEDIUM", Value=75)]
    ARTIST_PIC_MEDIUM = 75,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_PIC_LARGE", Value=76)]
    ARTIST_PIC_LARGE = 76,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_VIDEO_COUNT", Value=114)]
    ARTIST_VIDEO_COUNT = 114,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_SEARCH_LINK", Value=135)]
    ARTIST_SEARCH_LINK = 135,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_RELATED_KARAOKE_COUNT", Value=136)]
    ARTIST_RELATED_KARAOKE_COUNT = 136,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_RELATED_KARAOKE_PACK_COUNT", Value=137)]
    ARTIST_RELATED_KARAOKE_PACK_COUNT = 137,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_RELATED_KARAOKE_IDS", Value=138)]
    ARTIST_RELATED_KARAOKE_IDS = 138,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_RELATED_KARAOKE_PACK_IDS", Value=139)]
    ARTIST_RELATED_KARAOKE_PACK_IDS = 139,
            
    /// <summary>
    /// Channel icons run 50, 51 and 52, then 119 for the wide large variant. Video channel icons
    /// continue at 163 and 164 with no large size declared.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_ICON_SMALL", Value=50)]
    CHANNEL_ICON_SMALL = 50,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_ICON_MEDIUM", Value=51)]
    CHANNEL_ICON_MEDIUM = 51,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_ICON_LARGE", Value=52)]
    CHANNEL_ICON_LARGE = 52,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_ICON_LARGE_WIDE", Value=119)]
    CHANNEL_ICON_LARGE_WIDE = 119,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_CHANNEL_ICON_SMALL", Value=163)]
    VIDEO_CHANNEL_ICON_SMALL = 163,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_CHANNEL_ICON_MEDIUM", Value=164)]
    VIDEO_CHANNEL_ICON_MEDIUM = 164,
            
    /// <summary>
    /// The genre art covers nine consecutive numbers, 53 to 61, as three small, medium and large
    /// triples: plain icon, labelled icon and silhouette.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"GENRE_ICON_SMALL", Value=53)]
    GENRE_ICON_SMALL = 53,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GENRE_ICON_MEDIUM", Value=54)]
    GENRE_ICON_MEDIUM = 54,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GENRE_ICON_LARGE", Value=55)]
    GENRE_ICON_LARGE = 55,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GENRE_ICON_LABEL_SMALL", Value=56)]
    GENRE_ICON_LABEL_SMALL = 56,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GENRE_ICON_LABEL_MEDIUM", Value=57)]
    GENRE_ICON_LABEL_MEDIUM = 57,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GENRE_ICON_LABEL_LARGE", Value=58)]
    GENRE_ICON_LABEL_LARGE = 58,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GENRE_SILHOUETTE_SMALL", Value=59)]
    GENRE_SILHOUETTE_SMALL = 59,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GENRE_SILHOUETTE_MEDIUM", Value=60)]
    GENRE_SILHOUETTE_MEDIUM = 60,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GENRE_SILHOUETTE_LARGE", Value=61)]
    GENRE_SILHOUETTE_LARGE = 61,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PROGRAMMER_PIC_BORDER_SMALL", Value=68)]
    PROGRAMMER_PIC_BORDER_SMALL = 68,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PROGRAMMER_PIC_BORDER_MEDIUM", Value=69)]
    PROGRAMMER_PIC_BORDER_MEDIUM = 69,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PROGRAMMER_PIC_BORDER_LARGE", Value=70)]
    PROGRAMMER_PIC_BORDER_LARGE = 70,
            
    /// <summary>
    /// PROGRAMMER_PIC_SMALL starts a run of consecutive programmer values from 140 to 147, separate
    /// from the bordered pictures at 68 to 70.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PROGRAMMER_PIC_SMALL", Value=140)]
    PROGRAMMER_PIC_SMALL = 140,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PROGRAMMER_PIC_MEDIUM", Value=141)]
    PROGRAMMER_PIC_MEDIUM = 141,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PROGRAMMER_PIC_LARGE", Value=142)]
    PROGRAMMER_PIC_LARGE = 142,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PROGRAMMER_CHANNELS", Value=143)]
    PROGRAMMER_CHANNELS = 143,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PROGRAMMER_INFLUENCES", Value=144)]
    PROGRAMMER_INFLUENCES = 144,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PROGRAMMER_FAVORITE_BANDS", Value=145)]
    PROGRAMMER_FAVORITE_BANDS = 145,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PROGRAMMER_INTERESTS", Value=146)]
    PROGRAMMER_INTERESTS = 146,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PROGRAMMER_SHORT_DESCRIPTION", Value=147)]
    PROGRAMMER_SHORT_DESCRIPTION = 147,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PROFILE_FAVORITES_SUMMARY", Value=78)]
    PROFILE_FAVORITES_SUMMARY = 78,
            
    /// <summary>
    /// Operator logos come in three triples: plain at 80 to 82, colour at 93 to 95 and white at 96
    /// to 98. With a size offset of 0 for small, 1 for medium and 2 for large, the medium colour
    /// logo is 93 + 1 = 94.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_LOGO_SMALL", Value=80)]
    OPERATOR_LOGO_SMALL = 80,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_LOGO_MEDIUM", Value=81)]
    OPERATOR_LOGO_MEDIUM = 81,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_LOGO_LARGE", Value=82)]
    OPERATOR_LOGO_LARGE = 82,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_LOGO_COLOR_SMALL", Value=93)]
    OPERATOR_LOGO_COLOR_SMALL = 93,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_LOGO_COLOR_MEDIUM", Value=94)]
    OPERATOR_LOGO_COLOR_MEDIUM = 94,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_LOGO_COLOR_LARGE", Value=95)]
    OPERATOR_LOGO_COLOR_LARGE = 95,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_LOGO_WHITE_SMALL", Value=96)]
    OPERATOR_LOGO_WHITE_SMALL = 96,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_LOGO_WHITE_MEDIUM", Value=97)]
    OPERATOR_LOGO_WHITE_MEDIUM = 97,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_LOGO_WHITE_LARGE", Value=98)]
    OPERATOR_LOGO_WHITE_LARGE = 98,
            
    /// <summary>
    /// OPERATOR_CHANNELS_HAVE_NUMBERS, at 148, is listed with the operator logos but lies just
    /// below the karaoke run that starts at 149.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_CHANNELS_HAVE_NUMBERS", Value=148)]
    OPERATOR_CHANNELS_HAVE_NUMBERS = 148,
            
    /// <summary>
    /// VIDEO_ARTISTS (86) is declared before VIDEO_LIKE_STATUS (85). Declaration order has no
    /// effect on the wire or on the value of either member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_ARTISTS", Value=86)]
    VIDEO_ARTISTS = 86,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_LIKE_STATUS", Value=85)]
    VIDEO_LIKE_STATUS = 85,
            
    /// <summary>
    /// Video covers take 87 to 89 and video playlist covers 90 to 92, so these two triples form one
    /// six-value run.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_COVER_SMALL", Value=87)]
    VIDEO_COVER_SMALL = 87,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_COVER_MEDIUM", Value=88)]
    VIDEO_COVER_MEDIUM = 88,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_COVER_LARGE", Value=89)]
    VIDEO_COVER_LARGE = 89,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_PLAYLIST_COVER_SMALL", Value=90)]
    VIDEO_PLAYLIST_COVER_SMALL = 90,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_PLAYLIST_COVER_MEDIUM", Value=91)]
    VIDEO_PLAYLIST_COVER_MEDIUM = 91,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_PLAYLIST_COVER_LARGE", Value=92)]
    VIDEO_PLAYLIST_COVER_LARGE = 92,
            
    /// <summary>
    /// Concert members fill 100 to 107 without a gap, then add 122 and 129, which are listed here
    /// but numbered among the karaoke and operator values.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CONCERT_COVER_SMALL", Value=100)]
    CONCERT_COVER_SMALL = 100,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CONCERT_COVER_MEDIUM", Value=101)]
    CONCERT_COVER_MEDIUM = 101,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CONCERT_COVER_LARGE", Value=102)]
    CONCERT_COVER_LARGE = 102,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CONCERT_COVER_PORTRAIT_SMALL", Value=103)]
    CONCERT_COVER_PORTRAIT_SMALL = 103,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CONCERT_COVER_PORTRAIT_MEDIUM", Value=104)]
    CONCERT_COVER_PORTRAIT_MEDIUM = 104,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CONCERT_COVER_PORTRAIT_LARGE", Value=105)]
    CONCERT_COVER_PORTRAIT_LARGE = 105,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CONCERT_ARTISTS", Value=106)]
    CONCERT_ARTISTS = 106,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CONCERT_LIKE_STATUS", Value=107)]
    CONCERT_LIKE_STATUS = 107,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CONCERT_WATCHED_INFO", Value=122)]
    CONCERT_WATCHED_INFO = 122,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CONCERT_FEATURED_ARTISTS", Value=129)]
    CONCERT_FEATURED_ARTISTS = 129,
            
    /// <summary>
    /// Pairing codes take 108 to 110, directly after the concert run and before the vibe category
    /// icons at 111 to 113.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PAIRING_QRCODE_SMALL", Value=108)]
    PAIRING_QRCODE_SMALL = 108,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PAIRING_QRCODE_MEDIUM", Value=109)]
    PAIRING_QRCODE_MEDIUM = 109,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PAIRING_QRCODE_LARGE", Value=110)]
    PAIRING_QRCODE_LARGE = 110,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIBE_CATEGORY_ICON_SMALL", Value=111)]
    VIBE_CATEGORY_ICON_SMALL = 111,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIBE_CATEGORY_ICON_MEDIUM", Value=112)]
    VIBE_CATEGORY_ICON_MEDIUM = 112,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIBE_CATEGORY_ICON_LARGE", Value=113)]
    VIBE_CATEGORY_ICON_LARGE = 113,
            
    /// <summary>
    /// Vibe category backgrounds, at 169 to 171, are a triple separate from the vibe category icons
    /// at 111 to 113.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"VIBE_CATEGORY_BACKGROUND_SMALL", Value=169)]
    VIBE_CATEGORY_BACKGROUND_SMALL = 169,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIBE_CATEGORY_BACKGROUND_MEDIUM", Value=170)]
    VIBE_CATEGORY_BACKGROUND_MEDIUM = 170,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VIBE_CATEGORY_BACKGROUND_LARGE", Value=171)]
    VIBE_CATEGORY_BACKGROUND_LARGE = 171,
            
    /// <summary>
    /// Karaoke members take 116 to 118, 120, 130 to 134, the run 149 to 162, and 165. They are
    /// interleaved by number with channel, song and video channel members.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_ARTISTS", Value=116)]
    KARAOKE_ARTISTS = 116,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_LIKE_STATUS", Value=117)]
    KARAOKE_LIKE_STATUS = 117,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_PURCHASE_STATUS", Value=118)]
    KARAOKE_PURCHASE_STATUS = 118,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_SAMPLE", Value=120)]
    KARAOKE_SAMPLE = 120,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_PACK_KARAOKES", Value=130)]
    KARAOKE_PACK_KARAOKES = 130,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_PACK_POSTER_ART_SMALL", Value=131)]
    KARAOKE_PACK_POSTER_ART_SMALL = 131,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_PACK_POSTER_ART_LARGE", Value=132)]
    KARAOKE_PACK_POSTER_ART_LARGE = 132,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_PACK_SAVINGS", Value=133)]
    KARAOKE_PACK_SAVINGS = 133,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_RELATED_KARAOKE_PACKS", Value=134)]
    KARAOKE_RELATED_KARAOKE_PACKS = 134,
            
    /// <summary>
    /// KARAOKE_PREVIEW_MIME_TYPE_LINK begins a run of fourteen consecutive karaoke values, 149 to
    /// 162, the longest unbroken run in this enum.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_PREVIEW_MIME_TYPE_LINK", Value=149)]
    KARAOKE_PREVIEW_MIME_TYPE_LINK = 149,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_PARTY_MIX_COVER_SMALL", Value=150)]
    KARAOKE_PARTY_MIX_COVER_SMALL = 150,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_PARTY_MIX_COVER_MEDIUM", Value=151)]
    KARAOKE_PARTY_MIX_COVER_MEDIUM = 151,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_PARTY_MIX_COVER_LARGE", Value=152)]
    KARAOKE_PARTY_MIX_COVER_LARGE = 152,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_FILTER_ART_SMALL", Value=153)]
    KARAOKE_FILTER_ART_SMALL = 153,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_FILTER_ART_MEDIUM", Value=154)]
    KARAOKE_FILTER_ART_MEDIUM = 154,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_FILTER_ART_LARGE", Value=155)]
    KARAOKE_FILTER_ART_LARGE = 155,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_HEADER_FILTER_ART_SMALL", Value=156)]
    KARAOKE_HEADER_FILTER_ART_SMALL = 156,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_HEADER_FILTER_ART_MEDIUM", Value=157)]
    KARAOKE_HEADER_FILTER_ART_MEDIUM = 157,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_HEADER_FILTER_ART_LARGE", Value=158)]
    KARAOKE_HEADER_FILTER_ART_LARGE = 158,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_HEADER_PARTY_MIX_SMALL", Value=159)]
    KARAOKE_HEADER_PARTY_MIX_SMALL = 159,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_HEADER_PARTY_MIX_MEDIUM", Value=160)]
    KARAOKE_HEADER_PARTY_MIX_MEDIUM = 160,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_HEADER_PARTY_MIX_LARGE", Value=161)]
    KARAOKE_HEADER_PARTY_MIX_LARGE = 161,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_GET_NOT_LICENSED_ITEMS", Value=162)]
    KARAOKE_GET_NOT_LICENSED_ITEMS = 162,
            
    /// <summary>
    /// KARAOKE_GET_PLAY_LINKS, at 165, falls between VIDEO_CHANNEL_ICON_MEDIUM (164) and
    /// OPERATOR_SPLASH_SCREEN_SMALL (166).
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_GET_PLAY_LINKS", Value=165)]
    KARAOKE_GET_PLAY_LINKS = 165,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_BACKGROUND_SMALL", Value=123)]
    OPERATOR_BACKGROUND_SMALL = 123,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_BACKGROUND_MEDIUM", Value=124)]
    OPERATOR_BACKGROUND_MEDIUM = 124,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_BACKGROUND_LARGE", Value=125)]
    OPERATOR_BACKGROUND_LARGE = 125,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PRE_AUTHORIZED_OFFER_SMALL", Value=126)]
    PRE_AUTHORIZED_OFFER_SMALL = 126,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PRE_AUTHORIZED_OFFER_MEDIUM", Value=127)]
    PRE_AUTHORIZED_OFFER_MEDIUM = 127,
            
    /// <summary>
    /// At 128, this is the first value here that needs two bytes as a protobuf varint. Every value
    /// from 0 to 127 encodes in one byte, so 127 is 0x7F while 128 becomes 0x80 0x01. Every later
    /// value up to 174 also takes two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PRE_AUTHORIZED_OFFER_LARGE", Value=128)]
    PRE_AUTHORIZED_OFFER_LARGE = 128,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_SPLASH_SCREEN_SMALL", Value=166)]
    OPERATOR_SPLASH_SCREEN_SMALL = 166,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_SPLASH_SCREEN_MEDIUM", Value=167)]
    OPERATOR_SPLASH_SCREEN_MEDIUM = 167,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPERATOR_SPLASH_SCREEN_LARGE", Value=168)]
    OPERATOR_SPLASH_SCREEN_LARGE = 168,
            
    /// <summary>
    /// CHANNEL_DEBUG_SEARCH_SCORE takes 172, the next number after the vibe category backgrounds at
    /// 169 to 171.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CHANNEL_DEBUG_SEARCH_SCORE", Value=172)]
    CHANNEL_DEBUG_SEARCH_SCORE = 172,
            
    /// <summary>
    /// The highest value in use was 173 (PROFILE_INFO below takes 174). A C# enum accepts duplicate values, but a duplicate would
    /// make the number map back to more than one name, so every Value here must stay unique.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"KARAOKE_GET_ALL_PLAY_LINKS", Value=173)]
    KARAOKE_GET_ALL_PLAY_LINKS = 173,
            
    /// <summary>
    /// Asks for the profile list in the session; the client sends it on profile and agreement calls.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PROFILE_INFO", Value=174)]
    PROFILE_INFO = 174
  }

}

/// <summary>
/// GSortCriteria has the same shape as GDataOption: no declared fields, extension storage for
/// unknown fields, and a nested Enum scoped under the contract name GSortCriteria.
/// </summary>
[System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSortCriteria")]
public class GSortCriteria : global::ProtoBuf.IExtensible
{
  public GSortCriteria() {}
  
  /// <summary>
  /// This field and the method below work exactly as in GDataOption, but each instance keeps its
  /// own extension object.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  /// <summary>
  /// Values run 1 to 5 with no gaps and no 0. default(GSortCriteria.Enum) is therefore 0, which
  /// names no member, so a field of this type left unset holds a value outside this list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Enum")]
  public enum Enum
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALPHABETICAL", Value=1)]
    ALPHABETICAL = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DATE_ADDED", Value=2)]
    DATE_ADDED = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"POPULARITY", Value=3)]
    POPULARITY = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"NATURAL_ORDER", Value=4)]
    NATURAL_ORDER = 4,
            
    /// <summary>
    /// RELEASE_YEAR, at 5, is the highest sort criterion. A cast such as (GSortCriteria.Enum)6
    /// compiles but has no name.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RELEASE_YEAR", Value=5)]
    RELEASE_YEAR = 5
  }

}

/// <summary>
/// GSortColumn follows the same empty-message pattern, existing to scope its own Enum under the
/// contract name GSortColumn.
/// </summary>
[System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSortColumn")]
public class GSortColumn : global::ProtoBuf.IExtensible
{
  public GSortColumn() {}
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  /// <summary>
  /// This is the only enum in this file that names 0. DEFAULT takes it, so a variable of this type
  /// left at its default value reads back as DEFAULT, and ToString() gives "DEFAULT".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Enum")]
  public enum Enum
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"DEFAULT", Value=0)]
    DEFAULT = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARTIST", Value=1)]
    ARTIST = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TITLE", Value=2)]
    TITLE = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"NAME", Value=3)]
    NAME = 3
  }

}

/// <summary>
/// GSortOrder follows the same empty-message pattern, scoping a two-member Enum under the contract
/// name GSortOrder.
/// </summary>
[System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSortOrder")]
public class GSortOrder : global::ProtoBuf.IExtensible
{
  public GSortOrder() {}
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  /// <summary>
  /// There are just two members, 1 and 2, and 0 is unnamed. default(GSortOrder.Enum) is therefore
  /// neither ASCENDING nor DESCENDING, and a comparison such as order == GSortOrder.Enum.ASCENDING
  /// is false for it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Enum")]
  public enum Enum
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"ASCENDING", Value=1)]
    ASCENDING = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DESCENDING", Value=2)]
    DESCENDING = 2
  }

}

}
#endregion
#pragma warning restore CS1591, CS0612, NS1591, NS1612, NS1613

/*
 * Declares two enumerations that protobuf-net uses as protobuf enum types. GErrorGeneratedType has
 * no fields of its own; its nested Enum lists error codes in two numbered groups, GETNEXTSONGS_
 * members from 0 to 25 and TUNESTATION_ members from 100 to 122, and GErrorStrategy refers to it
 * as GErrorGeneratedType.Enum. GOperatorType is a separate top-level enum with values 0 to 11.
 * Only the numeric Value of each member travels on the wire, while the Name strings match the
 * schema names, so changing a number changes the meaning of data already stored or sent.
 */
namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Carries no data fields. It exists so the error codes can be addressed as
  /// GErrorGeneratedType.Enum, and it still keeps unknown wire fields through the extension store
  /// below.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GErrorGeneratedType")]
  public class GErrorGeneratedType : global::ProtoBuf.IExtensible
  {
      /// <summary>
      /// The same lazily created store for undeclared wire fields as in the other messages.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Each member's ProtoEnum Value equals its C# value, so casting a member to int gives exactly
    /// the number protobuf-net writes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum
    {
            
      /// <summary>
      /// Value 0 is the enum's default, so a GErrorStrategy whose error_generated_type was never
      /// assigned carries this member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_AUDIO_MESSAGE_CORRUPTED_FILE", Value=0)]
      GETNEXTSONGS_AUDIO_MESSAGE_CORRUPTED_FILE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_AUDIO_MESSAGE_FORBIDDEN_URL", Value=1)]
      GETNEXTSONGS_AUDIO_MESSAGE_FORBIDDEN_URL = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_AUDIO_MESSAGE_INVALID_FILE", Value=2)]
      GETNEXTSONGS_AUDIO_MESSAGE_INVALID_FILE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_AUDIO_MESSAGE_INVALID_URL", Value=3)]
      GETNEXTSONGS_AUDIO_MESSAGE_INVALID_URL = 3,
            
      /// <summary>
      /// The TUNESTATION_ group is not this group shifted by a fixed amount. This member is 4 while
      /// its TUNESTATION_ namesake is 105, because 104 is taken by
      /// TUNESTATION_EXCEPTION_ERROR_CANNOT_GENERATE_MIX.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_EXCEPTION_ERROR_API_INVALID_CHANNEL_ID", Value=4)]
      GETNEXTSONGS_EXCEPTION_ERROR_API_INVALID_CHANNEL_ID = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_EXCEPTION_ERROR_INVALID_CHANNEL_ID", Value=5)]
      GETNEXTSONGS_EXCEPTION_ERROR_INVALID_CHANNEL_ID = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_EXCEPTION_ERROR_NOT_ENOUGH_CONTENT_TO_PLAY_CHANNEL", Value=6)]
      GETNEXTSONGS_EXCEPTION_ERROR_NOT_ENOUGH_CONTENT_TO_PLAY_CHANNEL = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_EXCEPTION_ERROR_NOT_ENOUGH_CONTENT_TO_PLAY_CHANNEL_WITH_CHANNEL_DETAILS", Value=7)]
      GETNEXTSONGS_EXCEPTION_ERROR_NOT_ENOUGH_CONTENT_TO_PLAY_CHANNEL_WITH_CHANNEL_DETAILS = 7,
            
      /// <summary>
      /// Has no TUNESTATION_ namesake, so after it the two groups line up by exactly 100 again:
      /// GETNEXTSONGS_EXCEPTION_UNKNOWN is 9 and TUNESTATION_EXCEPTION_UNKNOWN is 109.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_EXCEPTION_ERROR_SONG_POSITION_NOT_FOUND", Value=8)]
      GETNEXTSONGS_EXCEPTION_ERROR_SONG_POSITION_NOT_FOUND = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_EXCEPTION_UNKNOWN", Value=9)]
      GETNEXTSONGS_EXCEPTION_UNKNOWN = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_SONG_CORRUPTED_FILE", Value=10)]
      GETNEXTSONGS_SONG_CORRUPTED_FILE = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_SONG_CUT_SHORT_FILE", Value=11)]
      GETNEXTSONGS_SONG_CUT_SHORT_FILE = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_SONG_FORBIDDEN_URL", Value=12)]
      GETNEXTSONGS_SONG_FORBIDDEN_URL = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_SONG_INVALID_FILE", Value=13)]
      GETNEXTSONGS_SONG_INVALID_FILE = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_SONG_INVALID_URL", Value=14)]
      GETNEXTSONGS_SONG_INVALID_URL = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_SONG_TIMEOUT_URL", Value=15)]
      GETNEXTSONGS_SONG_TIMEOUT_URL = 15,
            
      /// <summary>
      /// Still offset by 100: GETNEXTSONGS_TIMEOUT at 16 pairs with TUNESTATION_TIMEOUT at 116.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_TIMEOUT", Value=16)]
      GETNEXTSONGS_TIMEOUT = 16,
            
      /// <summary>
      /// Values 17, 18 and 21 have no TUNESTATION_ namesakes, so the TRACK_LINEUP members drift
      /// further apart. TRACK_LINEUP_EMPTY is 19 here and 117 in the second group, and
      /// SONGS_1_2_SAME_POSITION is 22 here and 119 there.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_TRACK_LINEUP_CURRENT_SONG_MISSING", Value=17)]
      GETNEXTSONGS_TRACK_LINEUP_CURRENT_SONG_MISSING = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_TRACK_LINEUP_CURRENT_SONG_WRONG_PLACE", Value=18)]
      GETNEXTSONGS_TRACK_LINEUP_CURRENT_SONG_WRONG_PLACE = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_TRACK_LINEUP_EMPTY", Value=19)]
      GETNEXTSONGS_TRACK_LINEUP_EMPTY = 19,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_TRACK_LINEUP_ONLY_TWO_SONGS", Value=20)]
      GETNEXTSONGS_TRACK_LINEUP_ONLY_TWO_SONGS = 20,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_TRACK_LINEUP_SAME_POSITIONS_DIFFERENT_DATA", Value=21)]
      GETNEXTSONGS_TRACK_LINEUP_SAME_POSITIONS_DIFFERENT_DATA = 21,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_TRACK_LINEUP_SONGS_1_2_SAME_POSITION", Value=22)]
      GETNEXTSONGS_TRACK_LINEUP_SONGS_1_2_SAME_POSITION = 22,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_TRACK_LINEUP_SONGS_1_3_SAME_POSITION", Value=23)]
      GETNEXTSONGS_TRACK_LINEUP_SONGS_1_3_SAME_POSITION = 23,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_TRACK_LINEUP_SONGS_2_3_SAME_POSITION", Value=24)]
      GETNEXTSONGS_TRACK_LINEUP_SONGS_2_3_SAME_POSITION = 24,
            
      /// <summary>
      /// Last value of the first group; no member uses the numbers 26 to 99.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GETNEXTSONGS_TRACK_LINEUP_SONGS_ALL_SAME_POSITION", Value=25)]
      GETNEXTSONGS_TRACK_LINEUP_SONGS_ALL_SAME_POSITION = 25,
            
      /// <summary>
      /// The second group starts at 100. Its first four members mirror values 0 to 3 with an offset
      /// of exactly 100.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_AUDIO_MESSAGE_CORRUPTED_FILE", Value=100)]
      TUNESTATION_AUDIO_MESSAGE_CORRUPTED_FILE = 100,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_AUDIO_MESSAGE_FORBIDDEN_URL", Value=101)]
      TUNESTATION_AUDIO_MESSAGE_FORBIDDEN_URL = 101,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_AUDIO_MESSAGE_INVALID_FILE", Value=102)]
      TUNESTATION_AUDIO_MESSAGE_INVALID_FILE = 102,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_AUDIO_MESSAGE_INVALID_URL", Value=103)]
      TUNESTATION_AUDIO_MESSAGE_INVALID_URL = 103,
            
      /// <summary>
      /// Has no GETNEXTSONGS_ counterpart. It pushes the following TUNESTATION_ exception members,
      /// up to 108, one higher than the first group's offset of 100.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_EXCEPTION_ERROR_CANNOT_GENERATE_MIX", Value=104)]
      TUNESTATION_EXCEPTION_ERROR_CANNOT_GENERATE_MIX = 104,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_EXCEPTION_ERROR_API_INVALID_CHANNEL_ID", Value=105)]
      TUNESTATION_EXCEPTION_ERROR_API_INVALID_CHANNEL_ID = 105,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_EXCEPTION_ERROR_INVALID_CHANNEL_ID", Value=106)]
      TUNESTATION_EXCEPTION_ERROR_INVALID_CHANNEL_ID = 106,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_EXCEPTION_ERROR_NOT_ENOUGH_CONTENT_TO_PLAY_CHANNEL", Value=107)]
      TUNESTATION_EXCEPTION_ERROR_NOT_ENOUGH_CONTENT_TO_PLAY_CHANNEL = 107,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_EXCEPTION_ERROR_NOT_ENOUGH_CONTENT_TO_PLAY_CHANNEL_WITH_CHANNEL_DETAILS", Value=108)]
      TUNESTATION_EXCEPTION_ERROR_NOT_ENOUGH_CONTENT_TO_PLAY_CHANNEL_WITH_CHANNEL_DETAILS = 108,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_EXCEPTION_UNKNOWN", Value=109)]
      TUNESTATION_EXCEPTION_UNKNOWN = 109,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_SONG_CORRUPTED_FILE", Value=110)]
      TUNESTATION_SONG_CORRUPTED_FILE = 110,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_SONG_CUT_SHORT_FILE", Value=111)]
      TUNESTATION_SONG_CUT_SHORT_FILE = 111,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_SONG_FORBIDDEN_URL", Value=112)]
      TUNESTATION_SONG_FORBIDDEN_URL = 112,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_SONG_INVALID_FILE", Value=113)]
      TUNESTATION_SONG_INVALID_FILE = 113,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_SONG_INVALID_URL", Value=114)]
      TUNESTATION_SONG_INVALID_URL = 114,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_SONG_TIMEOUT_URL", Value=115)]
      TUNESTATION_SONG_TIMEOUT_URL = 115,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_TIMEOUT", Value=116)]
      TUNESTATION_TIMEOUT = 116,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_TRACK_LINEUP_EMPTY", Value=117)]
      TUNESTATION_TRACK_LINEUP_EMPTY = 117,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_TRACK_LINEUP_ONLY_TWO_SONGS", Value=118)]
      TUNESTATION_TRACK_LINEUP_ONLY_TWO_SONGS = 118,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_TRACK_LINEUP_SONGS_1_2_SAME_POSITION", Value=119)]
      TUNESTATION_TRACK_LINEUP_SONGS_1_2_SAME_POSITION = 119,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_TRACK_LINEUP_SONGS_1_3_SAME_POSITION", Value=120)]
      TUNESTATION_TRACK_LINEUP_SONGS_1_3_SAME_POSITION = 120,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_TRACK_LINEUP_SONGS_2_3_SAME_POSITION", Value=121)]
      TUNESTATION_TRACK_LINEUP_SONGS_2_3_SAME_POSITION = 121,
            
      /// <summary>
      /// Highest member. A new code added to either group needs a number not used anywhere else in
      /// this enum, because numbers, not names, are compared on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"TUNESTATION_TRACK_LINEUP_SONGS_ALL_SAME_POSITION", Value=122)]
      TUNESTATION_TRACK_LINEUP_SONGS_ALL_SAME_POSITION = 122
    }
  
  }

    /// <summary>
    /// Declared directly in the namespace rather than inside GErrorGeneratedType, so it is
    /// addressed as GOperatorType with no wrapper.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GOperatorType")]
    public enum GOperatorType
    {
            
      /// <summary>
      /// UNKNOWN at 0 is the enum's default, so a field of this type that was never set reads as
      /// UNKNOWN.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN", Value=0)]
      UNKNOWN = 0,
            
      /// <summary>
      /// Values 1 to 6 pair B2C_ and B2B2C_ members over the same three suffixes, TV, MOBILE and
      /// ISP: B2C_ at 1 to 3 and B2B2C_ at 4 to 6.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"B2C_TV", Value=1)]
      B2C_TV = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"B2C_MOBILE", Value=2)]
      B2C_MOBILE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"B2C_ISP", Value=3)]
      B2C_ISP = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"B2B2C_TV", Value=4)]
      B2B2C_TV = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"B2B2C_MOBILE", Value=5)]
      B2B2C_MOBILE = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"B2B2C_ISP", Value=6)]
      B2B2C_ISP = 6,
            
      /// <summary>
      /// Values 7 to 11 follow with no such pairing; INTERNAL at 11 is the highest value.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"B2C_FREE", Value=7)]
      B2C_FREE = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"B2C_PAID", Value=8)]
      B2C_PAID = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS", Value=9)]
      BUSINESS = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PARTNERSHIP", Value=10)]
      PARTNERSHIP = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INTERNAL", Value=11)]
      INTERNAL = 11
    }
  
}

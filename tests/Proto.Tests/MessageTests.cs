/*
 * Round-trips the server's protobuf messages through protobuf-net in memory and checks that the
 * fields the client reads come back unchanged. Each test builds a message, serializes it,
 * deserializes it as the same type and asserts on the copy that was read back. Besides the values,
 * the tests check the Specified flags of optional fields: a field that was never set reads back as
 * unspecified, and one that was set, even to zero, reads back as specified.
 */
using System.IO;
using com.cyrodor.galaxie.api.proto;
using ProtoBuf;
using Xunit;

namespace Proto.Tests
{
	public class MessageTests
	{
		/// <summary>
		/// Serializes the message into a memory stream and reads it back as the same type, so any
		/// field lost on the wire shows up as a default value in the result.
		/// </summary>
		private static T RoundTrip<T>(T message)
		{
			using (var stream = new MemoryStream())
			{
				Serializer.Serialize(stream, message);
				// Serialize leaves the stream at its end; without rewinding, Deserialize would
				// start there, read nothing and return an empty message.
				stream.Position = 0;
				return Serializer.Deserialize<T>(stream);
			}
		}

		// Login: the answer to LoginRequest carries the session the client parses field by field.
		[Fact]
		public void LoginResponse_KeepsTheSessionFieldsTheClientReads()
		{
			// Covers scalars, enums, nested messages (account, trial info, profile list) and
			// repeated fields (flag, features with their map entries), since each of these takes a
			// different path through the serializer.
			var session = new GSession
			{
				token = "tok-1",
				duration_ms = 3600000,
				subscription_plan = GSubscriptionPlan.Enum.BASIC,
				num_of_next_song_allowed = 6,
				can_start_grace_period = true,
				country_code = "CA",
				is_stingray_account = true,
				login_identity_id = "device-42",
				login_identity_type = "USER_DEVICE",
				suid = "su-7",
				account = new GAccount
				{
					operator_id = "op-3",
					subscription = new GSubscription { type = GSubscriptionType.Enum.GUEST, plan = GSubscriptionPlan.Enum.BASIC }
				},
				stingray_trial_info = new GTrialInfo { trial_access_status = GTrialAccessStatus.Enum.HAS_STARTED, end_date = "2026-12-31T00:00:00" },
				profile_list = new GProfileList
				{
					num_max_profile_allowed = 4,
					profile = { new GProfile { profile_name = "Main", profile_version_id = new GProfileVersionId { id = "v1", profile_id = new GProfileId { id = "p1" } } } }
				},
				flag = { GSessionFlag.Enum.AGREEMENTS_APPROVAL_REQUIRED },
				features = { new GFeature { name = "SKIP", map_entry = { new GMapEntry { key = "limit", value = "6" } } } }
			};

			var read = RoundTrip(new LoginResponse { session = session }).session;

			Assert.Equal("tok-1", read.token);
			Assert.Equal(3600000, read.duration_ms);
			Assert.Equal("CA", read.country_code);
			Assert.True(read.is_stingray_account);
			Assert.Equal(6, read.num_of_next_song_allowed);
			Assert.True(read.can_start_grace_period);
			Assert.Equal("device-42", read.login_identity_id);
			Assert.Equal("USER_DEVICE", read.login_identity_type);
			Assert.Equal("su-7", read.suid);
			Assert.Equal("op-3", read.account.operator_id);
			Assert.Equal(GSubscriptionPlan.Enum.BASIC, read.account.subscription.plan);
			Assert.Equal(GSubscriptionType.Enum.GUEST, read.account.subscription.type);
			Assert.Equal(GTrialAccessStatus.Enum.HAS_STARTED, read.stingray_trial_info.trial_access_status);
			Assert.Equal("v1", read.profile_list.profile[0].profile_version_id.id);
			Assert.Equal(new[] { GSessionFlag.Enum.AGREEMENTS_APPROVAL_REQUIRED }, read.flag);
			Assert.Equal("6", read.features[0].map_entry[0].value);
			// Optional fields the server left out stay unset, which the parser checks before use.
			Assert.False(read.previous_subscription_planSpecified);
			Assert.False(read.current_login_sourceSpecified);
		}

		// Tuning: the client needs at least two upcoming items, the second with a position, and
		// reads the skip count only when it was sent.
		[Fact]
		public void TuneStationResponse_KeepsPlaylistPositionsAndSkipState()
		{
			// Two items, because the client needs a second upcoming item, and that item must keep
			// its position.
			var response = new TuneStationResponse
			{
				playlist = new GPlaylist(),
				tuned_token = "tune-1",
				channel = new GChannel { id = "ch-9", name = "Jazz" }
			};
			response.playlist.item.Add(new GPlaylistItem { song = new GSong { id = "s1", duration_sec = 200 }, start_time = "2026-01-01T00:00:00", song_position = "p1" });
			response.playlist.item.Add(new GPlaylistItem { song = new GSong { id = "s2", title = "Blue" }, start_time = "2026-01-01T00:03:20", song_position = "p2" });

			var read = RoundTrip(response);

			Assert.Equal("tune-1", read.tuned_token);
			Assert.Equal(2, read.playlist.item.Count);
			Assert.Equal("p2", read.playlist.item[1].song_position);
			Assert.Equal("Blue", read.playlist.item[1].song.title);
			Assert.Equal(200, read.playlist.item[0].song.duration_sec);
			// num_skips_left was never set, so it reads back as unspecified rather than as a count
			// of zero.
			Assert.False(read.num_skips_leftSpecified);
			Assert.Equal("", read.next_available_skip_time);
			Assert.Equal("ch-9", read.channel.id);

			// Zero is the default value for the field, yet setting it marks it as specified, so it
			// is sent and still reads back as specified; this is how "no skips left" is told apart
			// from "not sent".
			response.num_skips_left = 0;
			Assert.True(RoundTrip(response).num_skips_leftSpecified);
		}

		// The item kinds added after META_CHANNEL travel as their own numbers, so the client picks
		// the payload by type (a track event carries both the song and the history entry).
		[Fact]
		public void PaginatedListItem_EventKindsKeepTheirTypeAndPayloads()
		{
			// A TRACK_WITH_EVENT item carries both a song and a history item; the test checks that
			// the type survives the trip and that both payloads do as well.
			var item = new GPaginatedListItem
			{
				type = GPaginatedListItem.Type.Enum.TRACK_WITH_EVENT,
				song = new GSong { id = "s1" },
				history_item = new GHistoryItem { event_type = GEventType.Enum.PLAY_SONG, unique_event_type_id = "e1" }
			};

			var read = RoundTrip(item);

			Assert.Equal(GPaginatedListItem.Type.Enum.TRACK_WITH_EVENT, read.type);
			Assert.Equal("s1", read.song.id);
			Assert.Equal("e1", read.history_item.unique_event_type_id);
		}
	}
}

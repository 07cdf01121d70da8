// Stands in for the backend's storage: accounts, profiles (likes, history, mixes), sessions, tune
// sessions, paged lists and the received logs, kept in memory for as long as the server runs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Server
{
    public class Account
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string DeviceId { get; set; }
        public string GuestId { get; set; }
        public string OperatorId { get; set; }
        public bool AgreementsApproved { get; set; }
        public bool MarketingAnswered { get; set; }
        public Dictionary<string, bool> MailingLists { get; } = new Dictionary<string, bool>();
        public List<Profile> Profiles { get; } = new List<Profile>();
        public string PermanentProfileId { get; set; }
        public bool FreeMode { get; set; }
        public bool GracePeriodUsed { get; set; }
        public DateTime GracePeriodEnd { get; set; }
        public string GracePeriodOperatorId { get; set; }
        public string PinCode { get; set; }
        public int NextProfileNumber { get; set; } = 1;
        public List<string> ContactMessages { get; } = new List<string>();
    }

    public class LikeEntry
    {
        public int Type { get; set; }
        public string Id { get; set; }
        public int Status { get; set; }
        public string ChannelId { get; set; }
        public DateTime At { get; set; }
    }

    public class HistoryEntry
    {
        public string Id { get; set; }
        public int EventType { get; set; }
        public string ChannelId { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public List<string> SongIds { get; } = new List<string>();
    }

    public class Mix
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public List<string> ChannelIds { get; } = new List<string>();
    }

    public class Profile
    {
        public string Id { get; set; }
        public int Version { get; set; } = 1;
        public string Name { get; set; }
        public Dictionary<string, string> Settings { get; } = new Dictionary<string, string>();
        public Dictionary<string, LikeEntry> Likes { get; } = new Dictionary<string, LikeEntry>();
        public List<HistoryEntry> History { get; } = new List<HistoryEntry>();
        public List<Mix> Mixes { get; } = new List<Mix>();
        public Dictionary<string, List<DateTime>> Skips { get; } = new Dictionary<string, List<DateTime>>();
        /// <summary>Fine-tune choices of meta channels: "channelId/categoryId" to option id.</summary>
        public Dictionary<string, int> MetaSelections { get; } = new Dictionary<string, int>();
        public string VersionId => Id + "-v" + Version;

        public void Reset()
        {
            Version++;
            Settings.Clear();
            Likes.Clear();
            History.Clear();
            Mixes.Clear();
            Skips.Clear();
            MetaSelections.Clear();
        }
    }

    public class Session
    {
        public string Token { get; set; }
        public Account Account { get; set; }
        public string ProfileId { get; set; }
        public string LoginType { get; set; }
        public DateTime Started { get; set; }
        public DateTime Expiry { get; set; }
        public bool Ended { get; set; }
        /// <summary>The features the client said at login it supports.</summary>
        public List<string> ClientFeatures { get; } = new List<string>();
        public Profile Profile => Account.Profiles.FirstOrDefault(p => p.Id == ProfileId);
    }

    public class TuneSession
    {
        public string Token { get; set; }
        public Account Account { get; set; }
        public string ProfileId { get; set; }
        public string ChannelId { get; set; }
        public List<string> SongIds { get; } = new List<string>();
        public int LastPosition { get; set; }
        public HistoryEntry History { get; set; }
    }

    public class PagedList
    {
        public string Token { get; set; }
        public string Id { get; set; }
        public List<object> Items { get; set; }
        public int PageSize { get; set; }
        public int Page { get; set; }
        public int PageCount => Math.Max(1, (Items.Count + PageSize - 1) / PageSize);
    }

    public class Store
    {
        public const int MaxProfiles = 5;
        private int nextId = 1;

        public Store(Catalog catalog)
        {
            Catalog = catalog;
            foreach (var user in catalog.Users)
            {
                var account = NewAccount();
                account.Email = user.Email;
                account.Password = user.Password;
                account.AgreementsApproved = true;
                account.MarketingAnswered = true;
            }
        }

        public object Sync { get; } = new object();
        public Catalog Catalog { get; }
        public TimeSpan SessionDuration { get; set; } = TimeSpan.FromHours(2);
        /// <summary>The setting free-mode (SERVER_FREE_MODE): off gives accounts without a provider no free mode.</summary>
        public bool FreeModeAvailable { get; set; } = true;
        public List<Account> Accounts { get; } = new List<Account>();
        public Dictionary<string, Session> Sessions { get; } = new Dictionary<string, Session>();
        public Dictionary<string, TuneSession> TuneSessions { get; } = new Dictionary<string, TuneSession>();
        public Dictionary<string, PagedList> PagedLists { get; } = new Dictionary<string, PagedList>();
        public HashSet<string> UsedPairingCodes { get; } = new HashSet<string>();
        public HashSet<string> UsedQrCodes { get; } = new HashSet<string>();
        public Dictionary<string, string> TransferTokens { get; } = new Dictionary<string, string>();
        public List<string> ErrorLogs { get; } = new List<string>();
        public List<string> BatchLogs { get; } = new List<string>();
        public List<string> EventLogs { get; } = new List<string>();
        public List<com.cyrodor.galaxie.api.proto.GSongPlayEvent> PlayEvents { get; } = new List<com.cyrodor.galaxie.api.proto.GSongPlayEvent>();

        public string NewId(string prefix) => prefix + (nextId++);

        public static string NewToken() => Guid.NewGuid().ToString("N");

        public Account NewAccount()
        {
            var account = new Account { Id = NewId("acc") };
            NewProfile(account, "Profile 1");
            Accounts.Add(account);
            return account;
        }

        public Profile NewProfile(Account account, string name)
        {
            var profile = new Profile { Id = account.Id + "-p" + account.NextProfileNumber++, Name = name };
            account.Profiles.Add(profile);
            return profile;
        }

        public Account FindAccountByEmail(string email) =>
            Accounts.FirstOrDefault(a => a.Email != null && string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));

        public Session NewSession(Account account, string loginType, string profileId = null)
        {
            var now = DateTime.UtcNow;
            var session = new Session
            {
                Token = NewToken(),
                Account = account,
                ProfileId = profileId ?? account.PermanentProfileId ?? account.Profiles[0].Id,
                LoginType = loginType,
                Started = now,
                Expiry = now + SessionDuration
            };
            Sessions[session.Token] = session;
            return session;
        }

        /// <summary>
        /// A session replacing another keeps its account, profile and login type; the old token
        /// stays usable until its own expiry, so calls already on their way still pass.
        /// </summary>
        public Session Renew(Session old)
        {
            var session = NewSession(old.Account, old.LoginType, old.Profile != null ? old.ProfileId : null);
            session.ClientFeatures.AddRange(old.ClientFeatures);
            return session;
        }

        /// <summary>
        /// Null when the token is unknown or (unless allowed) expired.
        /// </summary>
        public Session FindSession(string token, bool allowExpired)
        {
            if (string.IsNullOrEmpty(token) || !Sessions.TryGetValue(token, out var session))
            {
                return null;
            }

            if (!allowExpired && session.Expiry <= DateTime.UtcNow)
            {
                return null;
            }

            return session;
        }

        public PagedList NewPagedList(string id, List<object> items, int pageSize)
        {
            var list = new PagedList
            {
                Token = NewToken(),
                Id = id,
                Items = items,
                PageSize = pageSize > 0 ? pageSize : 25,
                Page = 1
            };
            PagedLists[list.Token] = list;
            return list;
        }
    }
}

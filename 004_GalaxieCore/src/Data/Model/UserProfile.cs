/*
 * Fields of one account profile, filled in place by parsers through internal setters. Each setter
 * returns early on an equal value and otherwise notifies through the base, which batches the
 * events while EditMode is on. The two collections start empty, not null, so readers can enumerate
 * them before any parse.
 */
using System.Collections.Immutable;
using Communication.Galaxie;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// A user profile of the account, cached by profile id.
    /// </summary>
    public class UserProfile : DataModelExtension, IStorable
    {
        private string id;
        public string Id
        {
            get => id;
            internal set
            {
                // String == compares text, so rewriting the same id, version or name raises
                // nothing.
                if (value == id) { return; }
                id = value;
                NotifyPropertyChanged();
            }
        }

        private bool isPermanent;
        public bool IsPermanent
        {
            get => isPermanent;
            internal set
            {
                if (value == isPermanent) { return; }
                isPermanent = value;
                NotifyPropertyChanged();
            }
        }

        private string versionId;
        public string VersionId
        {
            get => versionId;
            internal set
            {
                // A profile whose version text is unchanged raises no event for VersionId, even
                // when other fields change.
                if (value == versionId) { return; }
                versionId = value;
                NotifyPropertyChanged();
            }
        }

        private string name;
        public string Name
        {
            get => name;
            internal set
            {
                if (value == name) { return; }
                name = value;
                NotifyPropertyChanged();
            }
        }

        private IImmutableDictionary<string, string> userSettings = ImmutableDictionary<string, string>.Empty;
        public IImmutableDictionary<string, string> UserSettings
        {
            get => userSettings;
            internal set
            {
                // ImmutableDictionary does not override Equals, so a newly built dictionary with
                // the same entries still counts as a change and notifies. Only the same instance,
                // or an implementation with its own Equals, is skipped.
                if (Equals(value, userSettings)) { return; }
                userSettings = value;
                NotifyPropertyChanged();
            }
        }

        private IImmutableList<LogOnType> logOnSources = ImmutableList<LogOnType>.Empty;
        public IImmutableList<LogOnType> LogOnSources
        {
            get => logOnSources;
            internal set
            {
                // As with the settings, a new list with the same sources is a change unless it is
                // the same instance.
                if (Equals(value, logOnSources)) { return; }
                logOnSources = value;
                NotifyPropertyChanged();
            }
        }

        private bool isCurrentProfile;
        /// <summary>
        /// Set by the profile list parser on the session's current profile; false until known.
        /// </summary>
        public bool IsCurrentProfile
        {
            get => isCurrentProfile;
            internal set
            {
                if (value == isCurrentProfile) { return; }
                isCurrentProfile = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Explicit implementation: the Profile tag is seen only through IStorable, not on
        /// UserProfile itself.
        /// </summary>
        StorableType IStorable.StorableType => StorableType.Profile;
    }
}

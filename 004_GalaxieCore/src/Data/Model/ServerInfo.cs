/*
 * Holds a server's name, current server time and version as change-notifying properties that only
 * code in the same assembly can set.
 */
using System;

namespace Galaxie.Core.Data.Model
{
    public class ServerInfo : DataModelExtension
    {
        string name;
        public string Name
        {
            get { return name; }
            // Each setter returns early when the value is unchanged, so NotifyPropertyChanged
            // fires only on a real change. Assigning the same name twice raises one notification.
            internal set
            {
                if (value == name)
                {
                    return;
                }

                name = value;
                NotifyPropertyChanged(nameof(Name));
            }
        }

        DateTime serverNow;
        public DateTime ServerNow
        {
            get { return serverNow; }
            // DateTime equality compares ticks only, so a value that differs only in Kind counts
            // as unchanged and raises nothing.
            internal set
            {
                if (value == serverNow)
                {
                    return;
                }

                serverNow = value;
                NotifyPropertyChanged(nameof(ServerNow));
            }
        }

        string version;
        public string Version
        {
            get { return version; }
            internal set {
                if (value == version)
                {
                    return;
                }

                version = value;
                NotifyPropertyChanged(nameof(Version));
            }
        }
    }
}

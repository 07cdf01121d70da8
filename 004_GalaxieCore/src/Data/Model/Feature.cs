/*
 * Models a named feature with a string-to-string map, and both setters skip notification when the
 * value is unchanged. MapEntry is compared by reference, so adding or changing entries inside the
 * same dictionary raises no notification.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Galaxie.Core.Data.Model
{
    public class Feature : DataModelExtension
    {
        private Dictionary<string, string> mapEntry;
        public Dictionary<string, string> MapEntry
        {
            get => mapEntry;
            internal set
            {
                if (value == mapEntry) { return; }
                mapEntry = value;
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
    }
}

/*
 * Wraps a single string of content data whose internal setter announces a change only when the
 * text differs.
 */
using System.Runtime.CompilerServices;

namespace Galaxie.Core.Data.Model
{
    public class Content: DataModelExtension
    {
        private string data;
        public string Data
        {
            get => data;
            internal set
            {
                if (value == data) { return; }
                data = value;
                NotifyPropertyChanged();
            }
        }
    }
}

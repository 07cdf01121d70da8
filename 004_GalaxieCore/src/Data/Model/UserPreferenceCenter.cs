/*
 * Holds a single string Data that assembly code can set, raising a property-changed notification
 * only when the new string differs from the stored one.
 */
namespace Galaxie.Core.Data.Model
{
    public class UserPreferenceCenter : DataModelExtension
    {
        string data;
        public string Data
        {
            get { return data; }
            internal set
            {
                if (value == data)
                {
                    return;
                }

                data = value;
                NotifyPropertyChanged(nameof(Data));
            }
        }
    }
}

/*
 * Holds one property's override state: whether it is enabled, its name, its value as text and
 * whether the source property was string-typed.
 */
namespace Galaxie.Core.Data.Override
{
    public class PropertyOverrideData
    {
        public PropertyOverrideData()
        {
        }

        public PropertyOverrideData(PropertyOverrideData data)
        {
            ChangeDataFrom(data);
        }

        public bool Enabled { get; set; }
        
        public bool IsString { get; set; }
        
        public string PropertyName { get; set; }
        
        public string PropertyValue { get; set; }
        
        /// <summary>
        /// Copies all four fields from the argument; the copy constructor relies on this, and a
        /// null argument throws NullReferenceException.
        /// </summary>
        public void ChangeDataFrom(PropertyOverrideData dataToCopy)
        {
            PropertyName = dataToCopy.PropertyName;
            PropertyValue = dataToCopy.PropertyValue;
            IsString = dataToCopy.IsString;
            Enabled = dataToCopy.Enabled;
        }
    }
}

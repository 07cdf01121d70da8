/*
 * Snapshots an object's public properties as text overrides grouped under a name, and duplicates
 * such snapshots. From reads each property's current value by reflection, turns it into a string
 * with ToString (a null value stays null), marks every entry disabled and records whether the
 * property was string-typed.
 */
using System.Collections.Generic;

namespace Galaxie.Core.Data.Override
{
    public class DataOverride
    {
        public string GroupName { get; set; }
        
        public Dictionary<string, PropertyOverrideData> Properties { get; } = new Dictionary<string, PropertyOverrideData>();

        public static DataOverride From(object target, string name)
        {
            var data = new DataOverride { GroupName = name };

            foreach (var property in target.GetType().GetProperties())
            {
                data.Properties.Add(property.Name,
                    new PropertyOverrideData
                    {
                        Enabled = false,
                        PropertyName = property.Name,
                        IsString = property.PropertyType == typeof(string),
                        PropertyValue = property.GetValue(target, null)?.ToString()
                    });
            }

            return data;
        }

        public DataOverride CreateDeepCopy()
        {
            var copy = new DataOverride { GroupName = GroupName };
            // Each entry is rebuilt through the copy constructor, so the copy shares no
            // PropertyOverrideData instances with the original and edits to one leave the other
            // unchanged.
            foreach (var (key, property) in Properties)
                copy.Properties.Add(key, new PropertyOverrideData(property));
            return copy;
        }
    }
}

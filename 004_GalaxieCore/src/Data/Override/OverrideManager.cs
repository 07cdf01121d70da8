using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Stingray.UI.Core.API.Utils;

namespace Galaxie.Core.Data.Override
{
    /// <summary>
    /// Dev-settings overrides of configuration objects. The overrides are kept in the preferences;
    /// the enabled ones are written into their target object when the target is registered (on the
    /// next start after a change, hence the restart asked by SaveOverrideData).
    /// </summary>
    public class OverrideManager
    {
        public const string PREFERENCE_KEY = "DataOverride_Saved";

        private readonly IUserPreference userPreference;
        private ImmutableDictionary<string, object> dataToBeOverriden = ImmutableDictionary<string, object>.Empty;

        public OverrideManager(IUserPreference userPreference)
        {
            this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
        }

        /// <summary>
        /// The objects that can be overridden, by group name. Setting them applies the saved
        /// enabled overrides to them.
        /// </summary>
        public ImmutableDictionary<string, object> DataToBeOverriden
        {
            get => dataToBeOverriden;
            set
            {
                dataToBeOverriden = value ?? ImmutableDictionary<string, object>.Empty;
                var saved = LoadSaved();
                foreach (var (name, target) in dataToBeOverriden)
                {
                    if (target != null && saved.TryGetValue(name, out var dataOverride))
                        Apply(target, dataOverride);
                }
            }
        }

        /// <summary>
        /// For each overridable object: its saved overrides, or its current values (all disabled)
        /// when none were saved. The entries are copies the caller may edit.
        /// </summary>
        public ImmutableDictionary<string, DataOverride> GetDataOverride()
        {
            var saved = LoadSaved();
            var result = new Dictionary<string, DataOverride>();
            foreach (var (name, target) in dataToBeOverriden)
            {
                result[name] = saved.TryGetValue(name, out var dataOverride)
                    ? dataOverride.CreateDeepCopy()
                    : DataOverride.From(target, name);
            }
            return result.ToImmutableDictionary();
        }

        /// <summary>
        /// Saves the overrides; true when they differ from the saved ones.
        /// </summary>
        public bool SaveOverrideData(ImmutableDictionary<string, DataOverride> overrides)
        {
            var json = JsonConvert.SerializeObject(overrides ?? ImmutableDictionary<string, DataOverride>.Empty);
            var savedJson = userPreference.GetString(PREFERENCE_KEY, "");
            if (json == savedJson)
                return false;
            var editor = userPreference.Edit();
            editor.SetString(PREFERENCE_KEY, json);
            editor.ApplyChanges();
            return true;
        }

        private static void Apply(object target, DataOverride dataOverride)
        {
            foreach (var data in dataOverride.Properties.Values.Where(p => p.Enabled))
            {
                var property = target.GetType().GetProperty(data.PropertyName);
                if (property == null || !property.CanWrite)
                    continue;
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                try
                {
                    var value = data.PropertyValue == null ? null : Convert.ChangeType(data.PropertyValue, type, CultureInfo.InvariantCulture);
                    property.SetValue(target, value);
                }
                catch (FormatException)
                {
                    // A value that does not parse for the property's type is left as it was.
                }
                catch (InvalidCastException)
                {
                }
            }
        }

        private Dictionary<string, DataOverride> LoadSaved()
        {
            var json = userPreference.GetString(PREFERENCE_KEY, "");
            if (string.IsNullOrEmpty(json))
                return new Dictionary<string, DataOverride>();
            try
            {
                return JsonConvert.DeserializeObject<Dictionary<string, DataOverride>>(json) ?? new Dictionary<string, DataOverride>();
            }
            catch (JsonException)
            {
                return new Dictionary<string, DataOverride>();
            }
        }
    }
}

// Stands in for the maker's framework preferences (Stingray.UI.Core.API.Utils.IUserPreference / IUserPreferenceEditor)
// and Android's SharedPreferences behind them: a key/value store kept in a JSON file, so values survive a restart.
// The file is $FRAMEWORK_PREFERENCES_FILE, or app-preferences/preferences.json in the temp folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace Stingray.UI.Core.API.Utils
{
	/// <summary>
	/// Values live in memory as strings, loaded from the file once at construction and read under a
	/// lock. An Editor buffers changes, with null standing for removal, until ApplyChanges merges
	/// them and rewrites the whole file through a ".tmp" file that is then moved over it. The typed
	/// getters parse the stored string with the invariant culture and give the default when the key
	/// is missing or the text does not parse.
	/// </summary>
	public interface IUserPreference
	{
		string GetString(string key, string defaultValue);
		bool GetBool(string key, bool defaultValue);
		int GetInt(string key, int defaultValue = 0);
		DateTime GetDate(string key, DateTime defaultValue);
		IUserPreferenceEditor Edit();
	}

	/// <summary>Collects changes; nothing is seen by readers or written until ApplyChanges.</summary>
	public interface IUserPreferenceEditor
	{
		void SetString(string key, string value);
		void SetBool(string key, bool value);
		void SetInt(string key, int value);
		void SetDate(string key, DateTime value);
		void RemoveValue(string key);
		void ApplyChanges();
	}

	public class FileUserPreference : IUserPreference
	{
		public const string PathVariable = "FRAMEWORK_PREFERENCES_FILE";

		private readonly object sync = new object();
		private readonly Dictionary<string, string> values;

		public FileUserPreference(string path)
		{
			FilePath = path ?? DefaultPath();
			values = Load(FilePath);
		}

		public FileUserPreference() : this(null)
		{
		}

		public string FilePath { get; }

		public static string DefaultPath()
		{
			string path = Environment.GetEnvironmentVariable(PathVariable);
			if (!string.IsNullOrEmpty(path))
				return path;
			return Path.Combine(Path.GetTempPath(), "app-preferences", "preferences.json");
		}

		public string GetString(string key, string defaultValue)
		{
			lock (sync)
				return values.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public bool GetBool(string key, bool defaultValue)
		{
			string value = GetString(key, null);
			return value != null && bool.TryParse(value, out bool result) ? result : defaultValue;
		}

		public int GetInt(string key, int defaultValue = 0)
		{
			string value = GetString(key, null);
			return value != null && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int result)
				? result
				: defaultValue;
		}

		public DateTime GetDate(string key, DateTime defaultValue)
		{
			string value = GetString(key, null);
			return value != null && DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime result)
				? result
				: defaultValue;
		}

		public IUserPreferenceEditor Edit()
		{
			return new Editor(this);
		}

		private static Dictionary<string, string> Load(string path)
		{
			if (!File.Exists(path))
				return new Dictionary<string, string>();
			return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path))
				?? new Dictionary<string, string>();
		}

		private void Apply(Dictionary<string, string> changes)
		{
			lock (sync)
			{
				foreach (var change in changes)
				{
					if (change.Value == null)
						values.Remove(change.Key);
					else
						values[change.Key] = change.Value;
				}
				string directory = Path.GetDirectoryName(Path.GetFullPath(FilePath));
				Directory.CreateDirectory(directory);
				string temporary = FilePath + ".tmp";
				File.WriteAllText(temporary, JsonConvert.SerializeObject(values, Formatting.Indented));
				File.Move(temporary, FilePath, true);
			}
		}

		private sealed class Editor : IUserPreferenceEditor
		{
			private readonly FileUserPreference owner;
			// A null value means "remove".
			private readonly Dictionary<string, string> changes = new Dictionary<string, string>();

			public Editor(FileUserPreference owner)
			{
				this.owner = owner;
			}

			public void SetString(string key, string value) => changes[key] = value;
			public void SetBool(string key, bool value) => changes[key] = value.ToString();
			public void SetInt(string key, int value) => changes[key] = value.ToString(CultureInfo.InvariantCulture);
			public void SetDate(string key, DateTime value) => changes[key] = value.ToString("o", CultureInfo.InvariantCulture);
			public void RemoveValue(string key) => changes[key] = null;

			public void ApplyChanges()
			{
				owner.Apply(changes);
				changes.Clear();
			}
		}
	}
}

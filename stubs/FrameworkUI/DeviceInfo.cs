// Stands in for the maker's framework device information (Stingray.UI.Device): the device's identifier and its SIM's
// carrier. The host may register its own; these are the plain ones: an identifier made once and kept in the user
// preferences, and the SIM the device was given ($FRAMEWORK_SIM_CARRIER, the carrier's network name; none when unset).
using System;
using Stingray.UI.Core.API.Utils;

namespace Stingray.UI.Device
{
	/// <summary>What the SIM card reports; an empty carrier when there is no SIM.</summary>
	public interface ISimInfo
	{
		string SimCarrier { get; }
	}

	public class SimInfo : ISimInfo
	{
		public const string CarrierVariable = "FRAMEWORK_SIM_CARRIER";

		public string SimCarrier => Environment.GetEnvironmentVariable(CarrierVariable) ?? string.Empty;
	}

	/// <summary>A random identifier, made on first use and stored, so it stays the same from one start to the next.</summary>
	public class StoredDeviceId : IDeviceId
	{
		public const string PreferenceKey = "Stingray_DeviceId";

		private readonly IUserPreference userPreference;
		private readonly object sync = new object();

		public StoredDeviceId(IUserPreference userPreference)
		{
			this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
		}

		public string GetId()
		{
			lock (sync)
			{
				var id = userPreference.GetString(PreferenceKey, null);
				if (string.IsNullOrEmpty(id))
				{
					id = Guid.NewGuid().ToString("N");
					var editor = userPreference.Edit();
					editor.SetString(PreferenceKey, id);
					editor.ApplyChanges();
				}
				return id;
			}
		}
	}
}

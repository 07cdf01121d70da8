/*
 * Settings for a provider splash screen: each numeric setting sits beside a Use flag, and these
 * auto-properties raise no change notifications.
 */
using System;
#nullable enable
namespace Galaxie.Core.Data.Model;

public class ProviderSplashScreen : DataModelExtension
{
	public int AutoContinueDelayMillis { get; set; }

	public ButtonProperties? ButtonProperties { get; set; }

	public int FrequencyHours { get; set; }

	public int FrequencyTimesAppOpened { get; set; }

	public Uri? SplashScreenUri { get; set; }

	public bool UseAutoContinueDelayMillis { get; set; }

	public bool UseFrequencyHours { get; set; }

	public bool UseFrequencyTimesAppOpened { get; set; }
}

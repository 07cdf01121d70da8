/*
 * Holds the application configuration and lets callers await the first real one. Until then it is
 * a default with an empty IP address and fixed ad settings. SetApplicationConfig masks the final
 * number of the IP address. Under a lock it then stores the config, marks it loaded and completes
 * any pending waiter. WaitForApplicationConfig returns a completed task once loaded; before that,
 * every caller gets the same shared task.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MobileAPI.Model;

namespace Galaxie.Core.Setup
{
	public class AppConfig
	{
		private readonly object lockObject = new object();
		private TaskCompletionSource<ApplicationConfig> configTaskSource;

		public AppConfig()
		{
			this.ApplicationConfig = new MobileAPI.Model.ApplicationConfig(null, null)
			{
				IpAddress = string.Empty,
				AdsConfig = new AdsConfig(iphoneAppPage: 2, iphoneVideoAppPage: 30, iphoneVideoXml: 10, iphoneXml: 30, dropLimitSeconds: 43200, iphonePodcastAppPage: null, iphonePodcastVideoAppPage: null, iphonePodcastXml: null)
			};
		}

		public bool ConfigLoaded { get; private set; }

		public ApplicationConfig ApplicationConfig { get; private set; }

		public void SetApplicationConfig(ApplicationConfig config)
		{
			// replace the last part of the returned ip address with 0
			config.IpAddress = Regex.Replace(config.IpAddress ?? string.Empty, "[0-9]+$", "0");

			lock (this.lockObject)
			{
				this.ConfigLoaded = true;
				this.ApplicationConfig = config;
				this.configTaskSource?.TrySetResult(config);
				// Later callers see ConfigLoaded and get a completed task instead.
				this.configTaskSource = null;
			}
		}

		public Task<ApplicationConfig> WaitForApplicationConfig()
		{
			lock (this.lockObject)
			{
				if (this.ConfigLoaded)
				{
					return Task.FromResult(this.ApplicationConfig);
				}

				if (this.configTaskSource != null)
				{
					return this.configTaskSource.Task;
				}

				// Only the first waiter creates this source, and later waiters reuse it.
				var tcs = new TaskCompletionSource<ApplicationConfig>();
				this.configTaskSource = tcs;
				return tcs.Task;
			}
		}
	}
}

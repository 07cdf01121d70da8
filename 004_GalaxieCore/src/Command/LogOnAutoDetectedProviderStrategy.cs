/*
 * Decides whether to offer an auto-detected TV provider during log-on and remembers refusals. When
 * the free-mode feature is on and a provider was detected but not yet offered, the step counts as
 * done only if that provider was refused within the last 30 days. Refusals are read from user
 * preferences as JSON on the first check and written back when the user declines. ContinueStrategy
 * records the offered provider, which makes the next check pass, and Reset clears it so the offer
 * can be made again.
 */
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Newtonsoft.Json;
using Stingray.UI.Core.API.Utils;
using System;
using System.Collections.Generic;

namespace Galaxie.Core.Command
{
    public class LogOnAutoDetectedProviderStrategy : BaseLogOnStrategy, ILogOnAutoDetectedProviderStrategy
    {
        private readonly IFeature freeModeFeature;
        private readonly IUserPreference userPreference;
        private readonly string SAVE_KEY = "refusedAutoDetectedProvider";

        /// <summary>
        /// Maps provider ID to refusal time. It stays null until CheckIsStrategyCompleted loads it,
        /// so UseAutoDetectedProvider relies on that check having run first.
        /// </summary>
        private Dictionary<string, DateTime> refusedProviders;
        private Provider savedProvider;

        public LogOnAutoDetectedProviderStrategy(ICommandManager commandManager, IFeatureService featureService, IUserPreference userPreference) : base(commandManager)
        {
            InstanceHolder.Hold(featureService);
            this.userPreference = InstanceHolder.Hold(userPreference);
            freeModeFeature = featureService.GetFeature<FreeModeFeature>();
        }

        public Provider AutoDetectedProvider { get; set; }

        public override void ContinueStrategy()
        {
            savedProvider = AutoDetectedProvider;
            CommandManager.NavigateToAutoDetectedProviderAvailable();
        }

        public void Reset()
        {
            savedProvider = null;
        }

        public void UseAutoDetectedProvider(bool useAutoDetectedProvider)
        {
            if (savedProvider != null && !useAutoDetectedProvider)
            {
                // Refusing again overwrites the timestamp, restarting the 30-day window for that
                // provider.
                refusedProviders[savedProvider.Id] = DateTime.Now;
                SaveData(refusedProviders);
            }
        }

        protected override bool CheckIsStrategyCompleted()
        {
            if (freeModeFeature.FeatureEnabled && ShouldAskForAutoDetectedProvider)
            {
                refusedProviders ??= LoadData();
                // A recently refused provider counts the step as done, so the offer screen is
                // skipped.
                return IsProviderInRefusedList(AutoDetectedProvider.Id);
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                AutoDetectedProvider = null;
            }

            base.Dispose(disposing);
        }

        private bool ShouldAskForAutoDetectedProvider => AutoDetectedProvider != null && savedProvider == null;

        private bool IsProviderInRefusedList(string providerId)
        {
            return refusedProviders.TryGetValue(providerId, out _);
        }

        private Dictionary<string, DateTime> LoadData()
        {
            var data = new Dictionary<string, DateTime>();
            // A missing or empty entry, or JSON that fails to parse, yields an empty dictionary,
            // since the exception is swallowed.
            var savedAsString = userPreference.GetString(SAVE_KEY, null);
            if (!string.IsNullOrEmpty(savedAsString))
            {
                try
                {
                    var savedProviders = JsonConvert.DeserializeObject<Dictionary<string, DateTime>>(savedAsString);
                    if (savedProviders != null)
                    {
                        var now = DateTime.Now;
                        // Keeps only entries newer than 30 days and less than an hour in the
                        // future. For example, a refusal from 31 days ago is dropped and the
                        // provider will be offered again, while one from 10 days ago is kept.
                        var oldestTimestamp = now - TimeSpan.FromDays(30);
                        var latestTimeStamp = now + TimeSpan.FromHours(1);
                        foreach(var saved in savedProviders)
                        {
                            if (saved.Value > oldestTimestamp && saved.Value < latestTimeStamp)
                            {
                                data.Add(saved.Key, saved.Value);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return data;
        }

        private void SaveData(Dictionary<string, DateTime> data)
        {
            var editor = userPreference.Edit();
            var savedAsString = JsonConvert.SerializeObject(data);
            editor.SetString(SAVE_KEY, savedAsString);
            editor.ApplyChanges();
        }
    }
}

/*
 * Keeps three UI flags in step with their sources. The constructor subscribes to the vibes
 * feature, the account and the session getter, and each handler turns a change into
 * PropertyChanged for the one property it affects. The two bool properties are read live from the
 * feature and the account. The next-track count is copied from sessions as they arrive. Dispose
 * removes the same three handlers, so the sources stop calling this instance after it is disposed.
 */
using System;
using System.ComponentModel;
using Communication.Galaxie;
using Galaxie.Core.Features;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// What the current session lets the user see: vibe (channel filter) features follow the VIBES
    /// server flag, VIP features need a premium plan, and the number of next-track actions comes
    /// from the last session received.
    /// </summary>
    internal class FeatureSet : IFeatureSet, IDisposable
    {
        private readonly IAccount account;
        private readonly IGetSession getSession;
        private readonly VibesFeature vibesFeature;
        /// <summary>
        /// Stays 0 until a refreshed session brings a different count; it is never read from the
        /// account.
        /// </summary>
        private int nbrOfNextTrackAllowed;

        public FeatureSet(IFeatureService featureService, IAccount account, IGetSession getSession)
        {
            if (featureService == null) throw new ArgumentNullException(nameof(featureService));
            this.account = account ?? throw new ArgumentNullException(nameof(account));
            this.getSession = getSession ?? throw new ArgumentNullException(nameof(getSession));
            // The feature object is fetched once and kept, so CanShowVibesFeatures always reads
            // its current state, including a forced one.
            vibesFeature = featureService.GetFeature<VibesFeature>();
            vibesFeature.OnFeatureChanged += OnVibesChanged;
            account.PropertyChanged += OnAccountChanged;
            getSession.OnSessionRefreshed += OnSessionRefreshed;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool CanShowVibesFeatures => vibesFeature.FeatureEnabled;

        public bool CanShowVIPFeatures => account.IsPremium();

        public int NbrOfNextTrackAllowed => nbrOfNextTrackAllowed;

        public void Dispose()
        {
            vibesFeature.OnFeatureChanged -= OnVibesChanged;
            account.PropertyChanged -= OnAccountChanged;
            getSession.OnSessionRefreshed -= OnSessionRefreshed;
        }

        private void OnAccountChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a plan change can move CanShowVIPFeatures, so changes to other account
            // properties raise nothing here.
            if (e.PropertyName == nameof(IAccount.SubscriptionPlan))
                Notify(nameof(CanShowVIPFeatures));
        }

        private void OnSessionRefreshed(Communication.Galaxie.Model.Session session)
        {
            // A null session or an unchanged count raises nothing. For example, counts 3 then 3
            // stay silent, while 3 then 5 stores 5 and notifies once.
            if (session == null || session.NbrOfNextTrackAllowed == nbrOfNextTrackAllowed) { return; }
            nbrOfNextTrackAllowed = session.NbrOfNextTrackAllowed;
            Notify(nameof(NbrOfNextTrackAllowed));
        }

        private void OnVibesChanged(object sender, EventArgs e)
        {
            // The feature also fires when only its status entry changes, so listeners may get this
            // with CanShowVibesFeatures unchanged.
            Notify(nameof(CanShowVibesFeatures));
        }

        private void Notify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

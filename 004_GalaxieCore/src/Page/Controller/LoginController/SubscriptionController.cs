/*
 * Shows a subscription offer and routes the view's commands. When the model's Products change, the
 * first product fills in the price and a feature list. The content of that list depends on three
 * feature flags obtained once in the constructor and on whether the product is family-shareable.
 * Terms and Privacy go through the command manager, while Purchase and SelectProvider go to the
 * model. CanSelectProvider pushes its value to the view and chooses the page title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galaxie.Core.Command;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;
using Stingray.UI.Controller;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class SubscriptionController : GalaxieController<SubscriptionModel, ISubscriptionView>
    {
        private readonly ICommandManager commandManager;
        private readonly LikeTrackArtistBlockFeature likeTrackArtistBlockFeature;
        private readonly SongSkipBlockFeature songSkipBlockFeature;
        private readonly SongSkipFeature songSkipFeature;
        private bool canSelectProvider;

        public SubscriptionController(SubscriptionModel model, ISubscriptionView viewHolder, ControllerConstructorParams constructorParams,
            ICommandManager commandManager, IFeatureService featureService) : base(model, viewHolder, constructorParams)
        {
            this.commandManager = InstanceHolder.Hold(commandManager);
            // The feature objects are fetched once, but their FeatureEnabled flags are read again
            // on each product load.
            songSkipFeature = featureService.GetFeature<SongSkipFeature>();
            songSkipBlockFeature = featureService.GetFeature<SongSkipBlockFeature>();
            likeTrackArtistBlockFeature = featureService.GetFeature<LikeTrackArtistBlockFeature>();
        }

        public override string Title => CanSelectProvider ? Strings.SubscriptionPageTitle : Strings.SubscriptionPageWithoutProviderTitle;

        public bool CanSelectProvider
        {
            get => canSelectProvider;
            set
            {
                canSelectProvider = value;
                // Every set is forwarded to the view, even when the value is unchanged.
                ViewHolder.CanSelectProvider = canSelectProvider;
            }
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);
            bindingView.Bind("Products", OnProductListLoaded);
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
        }

        protected override void SetupView()
        {
            base.SetupView();
            ViewHolder.OnCommand += SubscriptionViewOnCommand;
        }

        private void OnProductListLoaded()
        {
            // Only the first product is used. A null or empty list leaves the previous price and
            // features untouched.
            var product = Model.Products?.FirstOrDefault();
            if (product is not null)
            {
                // The list always starts with two entries. For example, with both skip flags on, a
                // non-shareable product and the like/block flag on, it ends with four: no ads,
                // audio quality, unlimited skips and like/ban.
                var featureList = new List<string> { $"{Strings.NoAdsFeatureText} *", Strings.AudioQualityFeatureText };

                if (songSkipBlockFeature.FeatureEnabled && songSkipFeature.FeatureEnabled)
                {
                    featureList.Add(Strings.UnlimitedSkipsFeature);
                }
                // Family sharing and like/ban are exclusive. A family-shareable product shows
                // family sharing even if the like/block flags are on.
                if (product.StoreProduct.IsFamilyShareable)
                {
                    featureList.Add(Strings.FamilySharingFeature);
                }
                else if (likeTrackArtistBlockFeature.FeatureEnabled && songSkipFeature.FeatureEnabled)
                {
                    featureList.Add(Strings.LikeBanArtistsAndSongsFeature);
                }

                ViewHolder.SetPrice(product);
                ViewHolder.AddFeatures(featureList);
            }
        }

        private void SubscriptionViewOnCommand(SubscriptionCommand command)
        {
            switch (command)
            {
                case SubscriptionCommand.Terms:
                    commandManager.NavigateToEULA();
                    break;
                case SubscriptionCommand.Purchase:
                    if (Model.Products is not null)
                    {
                        // Purchase uses the same first product whose price was displayed.
                        Model.PurchaseSubscription(Model.Products.FirstOrDefault());
                    }

                    break;
                case SubscriptionCommand.SelectProvider:
                    Model.SelectProvider();
                    break;
                case SubscriptionCommand.Privacy:
                    commandManager.NavigateToPrivacy();
                    break;
                default:
                    // Any command value other than the four handled ones throws.
                    throw new ArgumentOutOfRangeException(nameof(command), command, null);
            }
        }
    }
}

/*
 * Converts a received provider into the app's provider model, then adjusts its sign-in flags and
 * visibility. Log-on modes become one boolean per mode. Logos, backgrounds and pre-authorized
 * offers are rebuilt into immutable dictionaries through parsers from the factory, and languages
 * are copied. Two checks run last, in order: SSO without a log-on URL is switched off, and a
 * visible provider left with none of the four checked link modes is hidden. A warning is logged
 * for each.
 */
using System.Collections.Immutable;
using System.Linq;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Logging;
using Stingray.UI.Utils;

namespace Galaxie.Core.Data.ModelParser
{
    using Communication.Galaxie;
    using System;
    using System.Collections.Generic;

    class ModelParserProvider : ModelParserNotStorable<Data.Model.Provider, Communication.Galaxie.Model.Provider>
    {
        /// <summary>
        /// Shared by all instances and passed to LINQ Contains as the equality comparer for log-on
        /// modes.
        /// </summary>
        private static readonly EnumComparator<LogOnMode> ENUM_COMPARATOR = new EnumComparator<LogOnMode>();
        public ModelParserProvider ( IModelParserFactory modelParserFactory ) : base ( modelParserFactory )
        {
        }

        protected override void OnParse ( Data.Model.Provider model, Communication.Galaxie.Model.Provider communicationModel )
        {
            ModelParserImage modelParserImage = ModelParserFactory.GetParser<ModelParserImage>();
            ModelParserPreAuthorizedOffer modelParserPreAuthorizedOffer = ModelParserFactory.GetParser<ModelParserPreAuthorizedOffer>();

            model.Id = communicationModel.Id;
            model.Name = communicationModel.Name;
            model.ChannelCount = communicationModel.ChannelCount;
            model.GenreCount = communicationModel.GenreCount;
            model.Visible = communicationModel.Visible;

            // Each flag is true when its mode appears anywhere in LogOnModes, whatever the order
            // or number of repeats.
            model.SsoAvailable = communicationModel.LogOnModes.Contains ( LogOnMode.SingleSignOn, ENUM_COMPARATOR );
            model.WatermarkAvailable = communicationModel.LogOnModes.Contains ( LogOnMode.Watermark, ENUM_COMPARATOR );
            model.PairingCodeAvailable = communicationModel.LogOnModes.Contains ( LogOnMode.PairingCode, ENUM_COMPARATOR );
            model.NoAuthRequiredAvailable = communicationModel.LogOnModes.Contains ( LogOnMode.NoAuthRequired, ENUM_COMPARATOR );
            model.AutoDetectedAuthorizationAvailable = communicationModel.LogOnModes.Contains ( LogOnMode.AutoDetectedProvider, ENUM_COMPARATOR );
            model.StingrayAccountRequired = communicationModel.CyrodorAccountRequired;
            model.ServiceAvailable = communicationModel.ServiceAvailable;
            model.CanSelectOtherProvider = communicationModel.CanSelectOtherProvider;
            model.LogOnUrl = communicationModel.LogOnUrl;
            // A null or empty incoming token name leaves the model's current value in place.
            if ( !string.IsNullOrEmpty ( communicationModel.RedirectTokenName ) )
            {
                model.RedirectTokenName = communicationModel.RedirectTokenName;
            }
            model.AllowVIPUpgrade = communicationModel.AllowVIPUpgrade;
            model.IsStingray = communicationModel.IsCyrodor;
            model.WatermarkAuthenticationMessage = communicationModel.WatermarkAuthenticationMessage;
            // Entries are keyed by the parsed image's own Id, not by the incoming dictionary key,
            // so two images with the same Id make Add throw ArgumentException.
            Dictionary<DataOption, ImageData> imageDataDictionary = new Dictionary<DataOption, ImageData> ();
            foreach ( KeyValuePair<DataOption, Communication.Galaxie.Model.Image> communicationModelImage in communicationModel.Logos )
            {
                ImageData imageData = modelParserImage.Parse ( communicationModelImage.Value );
                imageDataDictionary.Add ( imageData.Id, imageData );
            }
            model.Logos = imageDataDictionary.ToImmutableDictionary();

            imageDataDictionary = new Dictionary<DataOption, ImageData>();
            foreach ( KeyValuePair<DataOption, Communication.Galaxie.Model.Image> communicationModelImage in communicationModel.Backgrounds )
            {
                ImageData imageData = modelParserImage.Parse ( communicationModelImage.Value );
                imageDataDictionary.Add ( imageData.Id, imageData );
            }
            model.Backgrounds = imageDataDictionary.ToImmutableDictionary();

            // Offers likewise take their key from the parsed offer's Id, and a repeated Id throws
            // the same way.
            Dictionary<DataOption, PreAuthorizedOffer> PreAuthOfferDictionary = new Dictionary<DataOption, PreAuthorizedOffer>();
            foreach ( KeyValuePair<DataOption, Communication.Galaxie.Model.PreAuthorizedOffer> communicationPreAuth in communicationModel.PreauthorizedOffersWithDetails )
            {
                PreAuthorizedOffer preAuthOffer = modelParserPreAuthorizedOffer.Parse ( communicationPreAuth.Value );
                PreAuthOfferDictionary.Add ( preAuthOffer.Id, preAuthOffer );
            }
            model.PreauthorizedOffersWithDetails = PreAuthOfferDictionary.ToImmutableDictionary();

            List<string> languageList = new List<string>();
            foreach ( string language in communicationModel.Languages )
            {
                languageList.Add ( language );
            }
            model.Languages = languageList.ToImmutableList();

            // This check must run before the next one. A visible provider whose only mode is SSO
            // but whose log-on URL is blank loses SSO here and is then hidden below.
            if ( model.Visible && model.SsoAvailable && string.IsNullOrWhiteSpace ( model.LogOnUrl ) )
            {
                Logs.Warning ( "ModelParserProvider.OnParse: ssoAvailable Without anyLink, Provider id: " + model.Id + ", Name : " + model.Name, "galaxie_communication" );
                model.SsoAvailable = false;
            }

            // Only SSO, watermark, pairing code and no-auth count here. A provider whose only flag
            // is AutoDetectedAuthorizationAvailable is hidden.
            if ( model.Visible && !model.SsoAvailable && !model.WatermarkAvailable && !model.PairingCodeAvailable && !model.NoAuthRequiredAvailable )
            {
                Logs.Warning ( "ModelParserProvider.OnParse: no way to Link ( not SSO, no watermark, no AutoDetectedProvider), Provider id: " + model.Id + ", Name : " + model.Name, "galaxie_communication" );
                model.Visible = false;
            }

            // A missing splash screen gives null rather than a parsed object.
            model.SplashScreen = ( communicationModel.SplashScreen == null ) ? null : ModelParserFactory.GetParser<ModelParserProviderSplashScreen>().Parse( communicationModel.SplashScreen );
            model.AuthorizeLaterEnabled = communicationModel.AuthorizeLaterEnabled;
        }
    }
}

/*
 * Converts a protobuf operator into the Provider model. Scalar fields are copied directly. Logos,
 * backgrounds and pre-authorized offers are parsed into collections keyed by image data option,
 * the start date and login modes are converted, and optional flags are read only when the message
 * marks them as set. Each image parse runs through ParserExtension.CatchUriParseException, so a
 * URI error names the provider's id and name.
 */
using System;
using System.Globalization;
using System.Linq;
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model.Parser
{
    internal class Provider
    {
        public virtual global::Communication.Galaxie.Model.Provider Parse(GOperator proto)
        {
            global::Communication.Galaxie.Model.Provider model = new global::Communication.Galaxie.Model.Provider();

            model.Id = proto.id;
            model.Name = proto.name;
            model.GenreCount = proto.genre_count;
            model.ChannelCount = proto.channel_count;
            // An empty log-on URL or token parameter name leaves the model's value at its default.
            if(!string.IsNullOrEmpty(proto.login_url_with_redirect))
            {
                model.LogOnUrl = proto.login_url_with_redirect;
            }

            if(!string.IsNullOrEmpty(proto.login_redirect_token_param_name))
            {
                model.RedirectTokenName = proto.login_redirect_token_param_name;
            }

            // Select is lazy: the parsing and any wrapped URI exception happen while the foreach
            // below enumerates, not on this line.
            var logos = proto.logo.Select(gImage =>
                    ParserExtension.CatchUriParseException(
                        gImage.uri,
                        param => "\nAdditional Infos : Uri " + param + " for Logo of Provider Id " + model.Id + ", Name = " + model.Name + " ",
                        () => new Image().Parse(gImage)
                    )
                );
            foreach (Communication.Galaxie.Model.Image image in logos)
            {
                // The relative reference "?version=" plus the current local date in yyyy-MM-dd
                // form is resolved against the logo URI. That keeps the path and replaces the
                // query, so the logo URI changes once per calendar day.
                image.Uri = new Uri(image.Uri, "?version=" + DateTime.Now.ToString("yyyy-MM-dd"));
                model.Logos.Add(image.Id, image);
            }
            // Backgrounds are not given the date query; they are added under their data option
            // exactly as parsed.
            var backgrounds = proto.operator_backgrounds.Select(gImage =>
                        ParserExtension.CatchUriParseException(
                            gImage.uri,
                            param => "\nAdditional Infos : Uri " + param + " for Background of Provider Id " + model.Id + ", Name = " + model.Name + " ",
                            () => new Image().Parse(gImage)
                        )
                    );

            foreach (Communication.Galaxie.Model.Image background in backgrounds)
            {
                model.Backgrounds.Add(background.Id, background);
            }

            // The wrapper receives the offer image's URI only for its message; the whole offer,
            // buttons included, is parsed inside the callback.
            var preAuthorizedOffersWithDetails = proto.pre_authorized_offers_with_details.Select(gPreauthorizedOfferImageWithDetails =>
                        ParserExtension.CatchUriParseException(
                            gPreauthorizedOfferImageWithDetails.image.uri,
                            param => "\nAdditional Infos : Uri " + param + " for Preauthorized Offer Image With Details for Provider Id " + model.Id + ", Name = " + model.Name + " ",
                            () => new PreAuthorizedOffer().Parse(gPreauthorizedOfferImageWithDetails)
                        )
                    );
            foreach (Communication.Galaxie.Model.PreAuthorizedOffer preAuthorizedOffer in preAuthorizedOffersWithDetails)
            {
                model.PreauthorizedOffersWithDetails.Add(preAuthorizedOffer.Id, preAuthorizedOffer);
            }

            model.ServiceAvailable = proto.service_available;

            // An empty start date leaves ServiceStartDate unset. Otherwise it is parsed with the
            // invariant culture, so the machine locale does not change the result.
            if (!string.IsNullOrEmpty(proto.service_start_date))
            {
                model.ServiceStartDate = Convert.ToDateTime(proto.service_start_date, CultureInfo.InvariantCulture);
            }

            model.Visible = proto.visible;
            foreach (string language in proto.language)
            {
                model.Languages.Add(language);
            }
            foreach (GLoginMode.Enum logOnMode in proto.login_mode)
            {
                model.LogOnModes.Add(ProtobufUtil.ToGalaxieLogOnMode(logOnMode));
            }

            model.IsCyrodor = proto.is_stingray_operator;
            model.CyrodorAccountRequired = proto.stingray_account_needed;

            // Optional fields that are not specified keep the model's defaults.
            if(proto.watermark_authentication_messageSpecified)
            {
                model.WatermarkAuthenticationMessage = proto.watermark_authentication_message;
            }
            if(proto.has_select_other_provider_buttonSpecified)
            {
                model.CanSelectOtherProvider =  proto.has_select_other_provider_button;
            }


            // The splash image URI is passed only for the error message; ProviderSplashScreen does
            // the actual parse.
            if(proto.splash_screen != null)
            {
                model.SplashScreen = ParserExtension.CatchUriParseException(
                        proto.splash_screen.img.uri,
                        param => "\nAdditional Infos : Uri " + param + " for Splash Screen of Provider Id " + model.Id + ", Name = " + model.Name + " ",
                        () => new ProviderSplashScreen().Parse(proto.splash_screen)
                );
            }

            // When the field is not sent, authorize-later counts as enabled.
            if(proto.authorize_later_enabledSpecified)
            {
                model.AuthorizeLaterEnabled = proto.authorize_later_enabled;
            }
            else
            {
                model.AuthorizeLaterEnabled = true;
            }

            return model;
        }
    }
}

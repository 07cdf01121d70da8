// Stands in for the backend's TV-provider calls: the provider list, one provider, the account's
// provider (the service's direct one for accounts no TV provider serves, while the free mode is on) and providers
// detected from the mobile network name; a provider's splash screen and its offer to the devices on its network go
// with it.
using System;
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.galaxie.api.proto;

namespace Server
{
    public partial class Handlers
    {
        // Each provider's one logo is its colour one; none has a white one, so none is sent under the white options.
        private static readonly GDataOption.Enum[] LogoImageOptions =
        {
            GDataOption.Enum.OPERATOR_LOGO_SMALL, GDataOption.Enum.OPERATOR_LOGO_MEDIUM, GDataOption.Enum.OPERATOR_LOGO_LARGE,
            GDataOption.Enum.OPERATOR_LOGO_COLOR_SMALL, GDataOption.Enum.OPERATOR_LOGO_COLOR_MEDIUM, GDataOption.Enum.OPERATOR_LOGO_COLOR_LARGE
        };

        private static readonly GDataOption.Enum[] BackgroundImageOptions =
        {
            GDataOption.Enum.OPERATOR_BACKGROUND_SMALL, GDataOption.Enum.OPERATOR_BACKGROUND_MEDIUM, GDataOption.Enum.OPERATOR_BACKGROUND_LARGE
        };

        private GOperator BuildOperator(OperatorData op)
        {
            var gOperator = new GOperator
            {
                id = op.Id,
                name = op.Name,
                genre_count = Catalog.Genres.Count,
                channel_count = Catalog.Channels.Count,
                service_available = true,
                visible = true,
                has_select_other_provider_button = op.CanSelectOtherProvider
            };
            gOperator.logo.AddRange(BuildImages(op.Logo, LogoImageOptions));
            gOperator.operator_backgrounds.AddRange(BuildImages(op.Background, BackgroundImageOptions));
            gOperator.language.Add("en");
            gOperator.login_mode.Add(GLoginMode.Enum.PAIRING_CODE);
            if (op.NetworkNames.Count > 0)
            {
                gOperator.login_mode.Add(GLoginMode.Enum.AUTODETECTED);
            }

            if (op.PreauthorizedOffer != null)
            {
                gOperator.pre_authorized_offers_with_details.Add(new GPreauthorizedOfferImageWithDetails
                {
                    image = new GImage { uri = op.PreauthorizedOffer.Image, data_option = GDataOption.Enum.PRE_AUTHORIZED_OFFER_LARGE },
                    button_yes = new GButtonProperties { background_color = op.PreauthorizedOffer.YesColor, text_color = op.PreauthorizedOffer.TextColor },
                    button_no = new GButtonProperties { background_color = op.PreauthorizedOffer.NoColor, text_color = op.PreauthorizedOffer.TextColor }
                });
            }

            if (op.SplashScreen != null)
            {
                gOperator.splash_screen = new GSplashScreen
                {
                    img = new GImage { uri = op.SplashScreen.Image, data_option = GDataOption.Enum.OPERATOR_SPLASH_SCREEN_LARGE },
                    appearance_frequency_hours = op.SplashScreen.FrequencyHours,
                    appearance_frequency_nb_times_app_opened = op.SplashScreen.FrequencyTimesAppOpened,
                    buttonProperties = new GButtonProperties { text = op.SplashScreen.ButtonText }
                };
            }

            return gOperator;
        }

        private GetOperatorListResponse BuildOperatorList(IEnumerable<OperatorData> operators)
        {
            var response = new GetOperatorListResponse();
            foreach (var op in operators)
            {
                response.@operator.Add(BuildOperator(op));
            }

            response.top_operator_id.AddRange(response.@operator.Take(2).Select(o => o.id));
            return response;
        }

        public GetOperatorListResponse GetOperatorList(GetOperatorListRequest request) =>
            BuildOperatorList(Catalog.Operators.Where(o => !o.Direct));

        /// <summary>
        /// Providers whose mobile network carries the given name and that have an offer to show its devices.
        /// </summary>
        public GetOperatorListResponse GetAutoDetectedOperators(GetAutoDetectedOperatorsRequest request) =>
            BuildOperatorList(Catalog.Operators.Where(o => !string.IsNullOrEmpty(request.mobile_network_name)
                && o.NetworkNames.Contains(request.mobile_network_name) && o.PreauthorizedOffer != null));

        public GetOperatorResponse GetOperator(GetOperatorRequest request)
        {
            var op = Catalog.Operator(request.operator_id)
                ?? throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Unknown provider " + request.operator_id);
            return new GetOperatorResponse { @operator = BuildOperator(op) };
        }

        /// <summary>
        /// The account's provider: its TV provider (during its grace period, the one it chose), else while the free mode
        /// is on the service's direct one.
        /// </summary>
        private OperatorData ProviderOf(Account account) =>
            Catalog.Operator(account.OperatorId ?? (account.GracePeriodEnd > DateTime.UtcNow ? account.GracePeriodOperatorId : null))
            ?? (store.FreeModeAvailable ? Catalog.Operators.First(o => o.Direct) : null);

        public GetOperatorResponse GetOperatorWithSession(GetOperatorWithSessionRequest request)
        {
            var op = ProviderOf(Session.Account)
                ?? throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "The account has no provider");
            return new GetOperatorResponse { @operator = BuildOperator(op) };
        }
    }
}

// Stands in for the backend's sign-in calls: log on (email/password, account creation, device,
// guest, provider pin code), session refresh and end, provider linking (pairing code, free
// mode, auto-detection), grace period, agreements, marketing choices and password reset.
using System;
using System.Linq;
using com.cyrodor.galaxie.api.proto;

namespace Server
{
    public partial class Handlers
    {
        public const int MinPasswordLength = 6;

        public LoginResponse Login(LoginRequest request)
        {
            Account account;
            string loginType;
            if (request.user_pass_parameters != null)
            {
                account = CheckPassword(request.user_pass_parameters.username, request.user_pass_parameters.password);
                loginType = "USERNAME_PASSWORD";
            }
            else if (request.business_username_password_login_parameters != null)
            {
                account = CheckPassword(request.business_username_password_login_parameters.username,
                    request.business_username_password_login_parameters.password);
                loginType = "BUSINESS_USERNAME_PASSWORD";
            }
            else if (request.user_pass_create_parameters != null)
            {
                var create = request.user_pass_create_parameters;
                account = CreateUser(string.IsNullOrEmpty(create.email) ? create.username : create.email, create.password);
                loginType = "USERNAME_PASSWORD";
            }
            else if (request.user_device_login_parameters != null)
            {
                if (string.IsNullOrEmpty(request.device_id))
                {
                    throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "device_id is required");
                }

                account = store.Accounts.FirstOrDefault(a => a.DeviceId == request.device_id);
                if (account == null)
                {
                    account = store.NewAccount();
                    account.DeviceId = request.device_id;
                }

                loginType = "USER_DEVICE";
            }
            else if (request.guest_mode_login_parameters != null)
            {
                var guestId = request.guest_mode_login_parameters.unique_guest_id;
                if (string.IsNullOrEmpty(guestId))
                {
                    throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "unique_guest_id is required");
                }

                account = store.Accounts.FirstOrDefault(a => a.GuestId == guestId);
                if (account == null)
                {
                    account = store.NewAccount();
                    account.GuestId = guestId;
                }

                loginType = "GUEST_MODE";
            }
            else if (request.pin_code_login_parameters != null)
            {
                var code = request.pin_code_login_parameters.pin_code;
                var op = Catalog.OperatorByPairingCode(code)
                    ?? throw Error(GError.Type.Enum.ERROR_INVALID_PAIRING_CODE, "Unknown pin code");
                account = store.Accounts.FirstOrDefault(a => a.PinCode == code);
                if (account == null)
                {
                    account = store.NewAccount();
                    account.PinCode = code;
                    account.OperatorId = op.Id;
                }

                loginType = "PIN_CODE";
            }
            else if (request.facebook_parameters != null)
            {
                throw Error(GError.Type.Enum.ERROR_FACEBOOK_COMMUNICATION, "Facebook sign-in is not available");
            }
            else if (request.apple_parameters != null)
            {
                throw Error(GError.Type.Enum.ERROR_APPLE_COMMUNICATION, "Apple sign-in is not available");
            }
            else
            {
                throw Error(GError.Type.Enum.ERROR_UNSUPPORTED_LOGIN_MODE, "Unsupported login mode");
            }

            var session = store.NewSession(account, loginType);
            session.ClientFeatures.AddRange(request.features.Select(f => f.name));
            return new LoginResponse { session = BuildSession(session) };
        }

        private Account CheckPassword(string email, string password)
        {
            var account = store.FindAccountByEmail(email);
            if (account == null || account.Password != password)
            {
                throw Error(GError.Type.Enum.ERROR_INVALID_CREDENTIALS, "Wrong email or password");
            }

            return account;
        }

        private Account CreateUser(string email, string password)
        {
            CheckNewUser(email, password);
            var account = store.NewAccount();
            account.Email = email;
            account.Password = password;
            return account;
        }

        private void CheckNewUser(string email, string password)
        {
            if (string.IsNullOrEmpty(email) || !email.Contains("@"))
            {
                throw Error(GError.Type.Enum.ERROR_INVALID_EMAIL, "Invalid email address");
            }

            if (password == null || password.Length < MinPasswordLength)
            {
                throw Error(GError.Type.Enum.ERROR_PASSWORD_LENGTH_TOO_SMALL, "Password too short");
            }

            if (store.FindAccountByEmail(email) != null)
            {
                throw Error(GError.Type.Enum.ERROR_USERNAME_ALREADY_EXIST, "An account already uses this email");
            }
        }

        [OwnSessionCheck]
        public LoginRefreshResponse LoginRefresh(LoginRefreshRequest request)
        {
            var old = store.FindSession(request.session_token, true)
                ?? throw Error(GError.Type.Enum.ERROR_INVALID_SESSION_TOKEN, "Unknown session token");
            return new LoginRefreshResponse { session = BuildSession(store.Renew(old)) };
        }

        [OwnSessionCheck]
        public LogSessionEndResponse LogSessionEnd(LogSessionEndRequest request)
        {
            var session = store.FindSession(request.session_token, true)
                ?? throw Error(GError.Type.Enum.ERROR_INVALID_SESSION_TOKEN, "Unknown session token");
            session.Ended = true;
            store.EventLogs.Add($"session end {session.Account.Id} {request.duration_sec}s");
            return new LogSessionEndResponse();
        }

        public LinkAccountResponse LinkAccount(LinkAccountRequest request)
        {
            var account = Session.Account;
            if (request.pairing_code_login_parameters != null || request.pin_code_login_parameters != null)
            {
                var code = request.pairing_code_login_parameters?.pairing_code ?? request.pin_code_login_parameters.pin_code;
                var op = Catalog.OperatorByPairingCode(code)
                    ?? throw Error(GError.Type.Enum.ERROR_INVALID_PAIRING_CODE, "Unknown pairing code");
                if (store.UsedPairingCodes.Contains(code) && account.OperatorId != op.Id)
                {
                    throw Error(GError.Type.Enum.ERROR_ALREADY_REDEEMED_PAIRING_CODE, "Pairing code already used");
                }

                store.UsedPairingCodes.Add(code);
                account.OperatorId = op.Id;
                account.GuestId = null;
            }
            else if (request.pre_authorized_login_parameters != null)
            {
                var op = Catalog.Operator(request.pre_authorized_login_parameters.operator_id)
                    ?? throw Error(GError.Type.Enum.ERROR_CANNOT_VALIDATE_WITH_OPERATOR, "Unknown provider");
                account.OperatorId = op.Id;
                account.GuestId = null;
            }
            else if (request.free_mode_login_parameters != null)
            {
                account.OperatorId = null;
                account.FreeMode = true;
            }
            else if (request.watermark_parameters != null)
            {
                throw Error(GError.Type.Enum.ERROR_WATERMARK_NOT_AVAILABLE, "No watermark can be checked here");
            }
            else
            {
                throw Error(GError.Type.Enum.ERROR_CANNOT_VALIDATE_WITH_OPERATOR, "The provider cannot be reached");
            }

            return new LinkAccountResponse { session = BuildSession(Session) };
        }

        public StartGracePeriodResponse StartGracePeriod(StartGracePeriodRequest request)
        {
            var account = Session.Account;
            if (account.GracePeriodUsed)
            {
                throw Error(GError.Type.Enum.ERROR_MAX_GRACE_PERIOD_USED, "The grace period was already used");
            }

            account.GracePeriodOperatorId = Catalog.Operator(request.operator_id)?.Id
                ?? throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Unknown provider");
            account.GracePeriodUsed = true;
            account.GracePeriodEnd = DateTime.UtcNow.AddDays(7);
            return new StartGracePeriodResponse { session = BuildSession(Session) };
        }

        public LogoutOAuthResponse LogoutOAuth(LogoutOAuthRequest request)
        {
            if (Session.Account.OperatorId == request.operator_id)
            {
                Session.Account.OperatorId = null;
            }

            return new LogoutOAuthResponse { redirect_url = "" };
        }

        public ApproveAgreementsResponse ApproveAgreements(ApproveAgreementsRequest request)
        {
            Session.Account.AgreementsApproved = true;
            return new ApproveAgreementsResponse { session = BuildSession(Session) };
        }

        public SendMarketingCommunicationPreferencesResponse SendMarketingCommunicationPreferences(
            SendMarketingCommunicationPreferencesRequest request)
        {
            var account = Session.Account;
            foreach (var info in request.marketing_mailing_list_subcription_info)
            {
                account.MailingLists[info.marketing_mailing_list_name.ToString()] = info.isSubscribed;
            }

            account.MarketingAnswered = true;
            return new SendMarketingCommunicationPreferencesResponse { session = BuildSession(Session) };
        }

        public GetCommunicationPreferenceCenterUrlResponse GetCommunicationPreferenceCenterUrl(
            GetCommunicationPreferenceCenterUrlRequest request)
        {
            var subscribed = string.Join(",", Session.Account.MailingLists.Where(m => m.Value).Select(m => m.Key));
            return new GetCommunicationPreferenceCenterUrlResponse
            {
                communication_preference_center_url = "https://preferences.musicservice.example/?account=" +
                    Uri.EscapeDataString(Session.Account.Id) + "&subscribed=" + Uri.EscapeDataString(subscribed) +
                    "&back=" + Uri.EscapeDataString(request.back_url ?? "")
            };
        }

        public UserForgotPasswordResponse UserForgotPassword(UserForgotPasswordRequest request)
        {
            var account = store.FindAccountByEmail(request.username)
                ?? throw Error(GError.Type.Enum.ERROR_INVALID_EMAIL, "No account uses this email");
            store.EventLogs.Add("password reset mail for " + account.Email);
            return new UserForgotPasswordResponse { success = true };
        }
    }
}

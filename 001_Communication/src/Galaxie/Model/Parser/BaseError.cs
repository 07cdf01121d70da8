/*
 * Maps a GError to an Error model: its type comes from a rename table or a naming rule, and its
 * message is copied as sent. FillModel is protected and static, so a subclass can fill these
 * shared fields on a model of a derived Error type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Turns a GError into an Error. The proto error names are the ErrorType names in upper snake
    /// case with an ERROR_ prefix, except for the few listed here; an unknown one becomes
    /// UnknownError.
    /// </summary>
    internal class BaseError
    {
        /// <summary>
        /// Holds the proto names whose words do not match their ErrorType name; this table is
        /// checked before the naming rule.
        /// </summary>
        private static readonly Dictionary<GError.Type.Enum, ErrorType> RENAMED = new Dictionary<GError.Type.Enum, ErrorType>
        {
            { GError.Type.Enum.ERROR_APP_STORE_RECEIPT_EXPIRED, ErrorType.AppStoreReceiptSubscriptionExpired },
            { GError.Type.Enum.ERROR_CURRENT_PROFILE_ID_DELETED, ErrorType.CurrentProfileIdWasDeleted },
            { GError.Type.Enum.ERROR_CURRENT_PROFILE_ID_RESET, ErrorType.CurrentProfileIdWasReset },
            { GError.Type.Enum.ERROR_USERNAME_ALREADY_EXIST, ErrorType.UserNameAlreadyExists },
            { GError.Type.Enum.ERROR_USER_NOT_LOGGED_IN, ErrorType.UserNotLoggedOn },
            { GError.Type.Enum.ERROR_UNSUPPORTED_LOGIN_MODE, ErrorType.UnsupportedLogOnMode },
            { GError.Type.Enum.ERROR_PROMO_CODE_MAX_USE_REACHED, ErrorType.PromoCodeMaxUserReached },
            { GError.Type.Enum.ERROR_RADIO_SERVICE_ERROR, ErrorType.RadioService },
            { GError.Type.Enum.ERROR_CODE_CONSUMPTION_DATA_DEVICE_MISMATCH, ErrorType.CodeConsumptionDataMismatch },
            { GError.Type.Enum.ERROR_INVALID_PAIRING_CODE, ErrorType.PairingCodeInvalidCode },
            { GError.Type.Enum.ERROR_ALREADY_REDEEMED_PAIRING_CODE, ErrorType.PairingCodeAlreadyRedeemedCode },
            { GError.Type.Enum.ERROR_EXPIRED_PAIRING_CODE, ErrorType.PairingCodeExpiredCode },
            { GError.Type.Enum.ERROR_DUPLICATE_ID, ErrorType.ErrorDuplicateId },
        };

        public virtual Error Parse(GError proto)
        {
            var model = new Error();
            FillModel(proto, model);
            return model;
        }

        protected static void FillModel(GError proto, Error model)
        {
            model.ErrorType = ToGalaxieErrorType(proto.type);
            model.Message = proto.message;
        }

        private static ErrorType ToGalaxieErrorType(GError.Type.Enum type)
        {
            if (RENAMED.TryGetValue(type, out var renamed))
            {
                return renamed;
            }
            // Drops the leading ERROR word and title-cases each remaining word. For example,
            // ERROR_USERNAME_ALREADY_EXIST would give UsernameAlreadyExist, which does not match
            // UserNameAlreadyExists, so it is listed in the table.
            var words = type.ToString().Split('_').Skip(1);
            var name = string.Concat(words.Select(word => word.Substring(0, 1) + word.Substring(1).ToLowerInvariant()));
            // Case is ignored, so only the words must match; a name with no ErrorType member
            // becomes UnknownError. A value outside the proto enum prints as digits with no
            // underscore, so Skip leaves nothing, and the empty name also becomes UnknownError.
            return Enum.TryParse(name, true, out ErrorType errorType) ? errorType : ErrorType.UnknownError;
        }
    }
}

using System;

namespace Communication.Galaxie
{
    /// <summary>
    /// A session can have several of these at once; test with HasFlag or a bitwise AND, not ==.
    /// </summary>
    [Flags]
    public enum SessionProperties
    {
        /// <summary>
        /// Each new member must be an unused power of two; the next free value is 0x8000.
        /// </summary>
        None = 0x0,
        NoOperator = 0x1,                   // Street Level
        CurrentAccountUnlinked = 0x2,       // Alerts Operator
        CurrentAccountChanged = 0x4,        // Alerts Operator
        SubscriptionPlanChanged = 0x8,      // Subscription changed (Could be the result of a promotion)
        HasTemporaryProfile = 0x10,
        AgreementsApprovalRequired = 0x20,
        MailingListSelectionRequired = 0x40,
        ProductRegistrationRequired = 0x80,
        PreauthorizationAvailable = 0x100,
        HasExclusivityAvailable = 0x200,
        LegacyStoreMergeRequestRequired = 0x400,
        RedeemPromotionCodeSuggested = 0x800,
        SelectFileFormatRequired = 0x1000,
        HasFreeBandwidthPlan = 0x2000,
        HasValidStingrayEmail = 0x4000,
        // 004's names for the flags above: the session's profile is temporary until a permanent one is chosen, and
        // the agreements and mailing-list choice the server asks for.
        NO_STARTS = HasTemporaryProfile,
        NeedsAuthentication = HasTemporaryProfile,
        NeedsEulaAgreement = AgreementsApprovalRequired,
        NeedsSpecialOffersAgreement = MailingListSelectionRequired,
        PROPERTY_SUPPORT_USER = 0x80000,
        PermanentId = 0x100000,
        Provider = 0x200000
    }
}

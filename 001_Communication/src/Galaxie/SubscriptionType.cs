namespace Communication.Galaxie
{
    /// <summary>
    /// Plain sequential codes up to 0x18, not flags, even though they are written in hex; compare
    /// with ==.
    /// </summary>
    public enum SubscriptionType
    {
        None = 0x0,
        Unknown = 0x1,

        // Promotion
        OperatorSso = 0x2,
        OperatorAccount = 0x3,
        Watermark = 0x4,

        GracePeriod = 0x5,

        InternalStore = 0x6,
        AdobePass = 0x7,
        AppStore = 0x8,             // Vip
        PlayStore = 0x9,

        StingrayTrial = 0xA,        // Vip
        Cms = 0xB,
        Guest = 0xC,

        VipFixedTrial = 0xD,        // AIR`
        VipIntervalTrial = 0xE,     // AIR
        PromoCode = 0xF,

        OperatorDevice = 0x10,
        SecuredToken = 0x11,
        Anonymous = 0x12,
        Preauthorized = 0x13,
        OperatorOAuth = 0x14,
        Softslate = 0x15,
        SelfServe = 0x16,
        Recurly = 0x17,
        Goodie = 0x18,
        AndroidSubscription = PlayStore,
        AppleSubscription = AppStore,
        Code = 27,
        CorporateTrial = 28,
        Expired = 29,
        FTV = 30,
        FirstParty = 31,
        FreeTrial = 32,
        GalaxieDirect = 33,
        GalaxiePartner = 34,
        Google = 35,
        // 004's name for an account the server assigned no subscription (None), as is Unassigned below.
        NoSubscription = None,
        Onetrial = 39,
        Operator = OperatorAccount,
        PaidNonTVE = 41,
        PairingCode = 42,
        PermanentWithCode = 43,
        Promotional = 44,
        Ssoaffiliate = 46,
        Stingray = 47,
        Trial = 48,
        Unassigned = None,
        WebSubscription = 50,
        // 004's names for the provider's SSO and OAuth subscriptions (the provider log-in that expires, the OAuth log-off),
        // and for an account with no subscription, whose page says it has no access (as AlertMessage says for None).
        Sso = OperatorSso,
        Oauth = OperatorOAuth,
        Invalid = None
    }
}

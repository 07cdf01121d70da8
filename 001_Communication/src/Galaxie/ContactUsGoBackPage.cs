namespace Communication.Galaxie
{
    /// <summary>
    /// Page to return to after leaving the contact page.
    /// </summary>
    public enum ContactUsGoBackPage
    {
        SpecialOffersAgreement,
        MainPage,
        GoBack,
        AppRatingFeedback = 3,
        FeedbackMenu = 4,
        // Other names of the pages ContactUsModel goes back to after sending: the main page, the previous page, and
        // the special offers agreement of the sign-up (which opens Contact us as Signup).
        Menu = MainPage,
        Private = GoBack,
        Signup = SpecialOffersAgreement
    }
}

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
        Menu = 5,
        Private = 6,
        Signup = 7
    }
}

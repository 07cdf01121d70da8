namespace Communication.Galaxie
{
    /// <summary>
    /// Page to return to after leaving the contact page.
    /// </summary>
    public enum ContactUsGoBackPage
    {
        SpecialOffersAgreement,
        MainPage,
        GoBack
    }
}

/*
 * Mailing list kinds 0 to 4; CommercialEmail and CsEmail reuse existing values and add no lists.
 */
namespace Communication.Galaxie
{
    public enum MailingListType
    {
        Newsletter = 0,
        SpecialOffers,
        Sd3RdPartyNewAndOffers,
        TkcNewsletter,
        TkcSpecialOffers,
        CommercialEmail = Sd3RdPartyNewAndOffers,
        CsEmail = SpecialOffers
    }
}

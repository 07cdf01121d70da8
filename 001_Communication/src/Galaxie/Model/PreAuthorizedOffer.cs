namespace Communication.Galaxie.Model
{
    /// <summary>
    /// An offer of a provider shown before authorization.
    /// </summary>
    public class PreAuthorizedOffer : DataModel
    {
        public DataOption Id { get; set; }
        public Image Image { get; set; }
        public ButtonDetails ButtonYes { get; set; }
        public ButtonDetails ButtonNo { get; set; }
    }
}

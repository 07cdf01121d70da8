namespace Galaxie.Core.Constant
{
    /// <summary>
    /// What the account's plan and features allow in the player and menus.
    /// </summary>
    public enum AccountFeatureState
    {
        BasicNoVibes,
        BasicWithVibes,
        PremiumWithVibes,
    }
}

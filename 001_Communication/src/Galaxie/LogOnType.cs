namespace Communication.Galaxie
{
    /// <summary>
    /// Unknown (5) is separate from None (0); keep both distinct when mapping.
    /// </summary>
    public enum LogOnType
    {
        None = 0,
        Facebook = 1,
        UserNamePassword = 2,
        GuestMode = 3,
        Apple = 4,
        Unknown = 5,
        DuospaceSso = 6,
        Google = 7,
        Invalid = 8,
        LogOnWithCredentials = 9,
        Operator = 10,
        // 004's name for the log-on without a password (guest mode).
        PASSWORDLESS = GuestMode
    }
}

namespace Communication.Galaxie
{
    /// <summary>
    /// This enum is a replacement of ErrorMessageCode response field
    /// for string typed codes (that sometimes leak response from AIR, incomplete ...)
    /// according different type of error. It allows also flags of multiple property when
    /// an error occurs.
    /// The responsability to analyse the error message code value is highly depend on the
    /// request (thus, the response), client code can't rely on testing the numeric value
    /// of the error message to infer the property of the error.
    /// </summary>
    public enum ResponseError
    {
        /// <summary>
        /// Values are single bits, so one error can carry several properties, e.g. 0x1 | 0x2 = 0x3
        /// means deleted and reset. The enum has no Flags attribute, so ToString prints a combined
        /// value as a number.
        /// </summary>
        None = 0x0,
        CurrentProfileDeleted = 0x1,
        CurrentProfileReset = 0x2
    }
}

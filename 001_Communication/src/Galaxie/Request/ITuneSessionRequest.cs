/*
 * Internal write-only hook through which a request receives a tune token.
 */
namespace Communication.Galaxie.Request
{
    internal interface ITuneSessionRequest
    {
        string TuneToken { set; }
    }
}

/*
 * Error preset to ErrorType.TuneError on construction, with another Error from the request held in
 * RequestError.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;

namespace Galaxie.Core.Errors
{
    public class TuneError : Error
    {
        public TuneError()
        {
            ErrorType = ErrorType.TuneError;
        }
        
        public Error RequestError { get; set; }
    }
}

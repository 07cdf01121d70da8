using Communication.Galaxie.Model;

namespace Communication.Exceptions
{
    using System;

    /// <summary>
    ///     Thrown when the request was not successful in getting a good response from the server.
    /// </summary>
    public class GalaxieRequestException : Exception
    {
        /// <summary>
        /// Carries the parsed server error to callers.
        /// </summary>
        public GalaxieRequestException(Error error)
        {
            Error = error;
        }

        /// <summary>
        ///     The applications error data.
        /// </summary>
        public Error Error { get; }
    }
}

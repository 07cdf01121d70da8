/*
 * Runs a parse callback. On a null or malformed URI it rethrows the same exception type, with
 * caller-built context appended to the message and the original exception kept as the inner
 * exception.
 */
using System;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Model;
using Communication.Galaxie.Model.Parser;

namespace Communication.Galaxie.Model.Parser {
    public static class ParserExtension
    {
        /// <summary>
        /// The uri argument only feeds the message and is never parsed here. Exception types other
        /// than the two caught pass through untouched.
        /// </summary>
        public static T CatchUriParseException<T>(string uri, Func<string, string> additionalInfosFunc, Func<T> parseMethod)
        {
            try
            {
                return parseMethod.Invoke();
            }
            catch (ArgumentNullException ex)
            {
                throw new ArgumentNullException(ex.Message + additionalInfosFunc.Invoke("null"), ex);
            }
            catch (UriFormatException ex)
            {
                throw new UriFormatException(ex.Message + additionalInfosFunc.Invoke(uri + " badly formatted"), ex);
            }
        }
    }
}

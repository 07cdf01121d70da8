/*
 * An exception carrying an HTTP status code, with the given text as its message.
 */
using System;
using System.Net;

namespace Communication.Exceptions
{
    public class SimpleHttpResponseException : Exception
    {
        public SimpleHttpResponseException(HttpStatusCode statusCode, string content) : base(content)
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }
}

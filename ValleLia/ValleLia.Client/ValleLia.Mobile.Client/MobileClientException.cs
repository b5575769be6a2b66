using System;
using System.Net;

namespace ValleLia.Mobile.Client
{
    /// <summary>
    /// Thrown by <see cref="MobileClient"/> when the server answers with a non-success HTTP status.
    /// </summary>
    public class MobileClientException : Exception
    {
        public HttpStatusCode StatusCode { get; }

        public MobileClientException(HttpStatusCode statusCode) : base($"The server answered {(int)statusCode} {statusCode}.")
        {
            StatusCode = statusCode;
        }
    }
}

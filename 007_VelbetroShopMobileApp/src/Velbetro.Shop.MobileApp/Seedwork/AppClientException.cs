/*
 * Adds an HTTP status code to the app exception and passes the enum's name as Code. For example,
 * HttpStatusCode.NotFound gives Code "NotFound", and an undefined value such as 599 gives "599".
 */
using System.Net;

namespace Velbetro.Shop.MobileApp.Seedwork
{
    public class AppClientException : MobileAppException
    {
        public HttpStatusCode StatusCode { get; private set; }

        public AppClientException(HttpStatusCode statusCode) : base(statusCode.ToString())
        {
            StatusCode = statusCode;
        }

        public AppClientException(HttpStatusCode statusCode, string message) : base(statusCode.ToString(), message)
        {
            StatusCode = statusCode;
        }

        public AppClientException(HttpStatusCode statusCode, string message, System.Exception innerException) : base(statusCode.ToString(), message, innerException)
        {
            StatusCode = statusCode;
        }
    }
}

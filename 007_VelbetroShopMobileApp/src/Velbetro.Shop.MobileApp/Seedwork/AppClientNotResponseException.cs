using System;

namespace Velbetro.Shop.MobileApp.Seedwork
{
    /// <summary>
    /// Thrown by <see cref="AppClient"/> when the server does not answer.
    /// </summary>
    public class AppClientNotResponseException : MobileAppException
    {
        /// <summary>
        /// Code is always "NotResponse". The message is the inner exception's, so innerException
        /// must not be null.
        /// </summary>
        public AppClientNotResponseException(Exception innerException) : base("NotResponse", innerException.Message, innerException)
        {
        }
    }
}

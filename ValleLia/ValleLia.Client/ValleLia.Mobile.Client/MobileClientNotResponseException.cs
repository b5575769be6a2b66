using System;

namespace ValleLia.Mobile.Client
{
    /// <summary>
    /// Thrown by <see cref="MobileClient"/> when the server does not answer (connection refused, timeout)
    /// and the caller gave no clientNotResponseDo.
    /// </summary>
    public class MobileClientNotResponseException : Exception
    {
        public MobileClientNotResponseException(Exception innerException) : base("The server did not answer.", innerException)
        {
        }
    }
}

using System;

namespace Velbetro.Shop.MobileApp.Services
{
    /// <summary>
    /// Reads a verification code from the SMS the phone receives.
    /// </summary>
    public interface IVerificationCodeService
    {
        /// <summary>
        /// Watches incoming SMS and calls <paramref name="callback"/> with the first match of <paramref name="regex"/>.
        /// </summary>
        void StartObserving(string regex, Action<string> callback);

        void StopObserving();
    }
}

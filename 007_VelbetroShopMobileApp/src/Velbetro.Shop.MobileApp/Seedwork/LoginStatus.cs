namespace Velbetro.Shop.MobileApp.Seedwork
{
    /// <summary>
    /// Whether and how the user is signed in (App.Instance.LoginStatus).
    /// </summary>
    public enum LoginStatus
    {
        /// <summary>
        /// No saved login: the app has never been signed in on this device.
        /// </summary>
        NotSignedIn,

        /// <summary>
        /// Signed in with a user name and password.
        /// </summary>
        SignedIn,

        /// <summary>
        /// The user signed out.
        /// </summary>
        SignedOut,

        /// <summary>
        /// Logged out: the home page does not load its shelf then.
        /// </summary>
        LoggedOut,

        /// <summary>
        /// Browsing with no customer and no channel chosen.
        /// </summary>
        Anonymous,

        /// <summary>
        /// Browsing as a guest, with a channel chosen.
        /// </summary>
        Guest
    }
}

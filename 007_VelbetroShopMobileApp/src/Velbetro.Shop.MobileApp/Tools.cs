namespace Velbetro.Shop.MobileApp
{
    /// <summary>
    /// Addresses of the shop's websites.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// The user centre's website: the production one turns on App Center at the start.
        /// </summary>
        public static string UserCenterWebsiteAddress { get; set; } = "";
    }
}

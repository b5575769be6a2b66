using System.Collections.Generic;

namespace Velbetro.Shop.MobileApp.Informations
{
    /// <summary>
    /// What the app knows of the user's options, set at the start.
    /// </summary>
    public static class InformationConfig
    {
        public static bool IsWithLunck { get; set; }

        public static bool IsTransmit { get; set; }

        /// <summary>
        /// The sale rule sets the user is whitelisted for (the saved "SaleRuleSetIds", '|'-separated).
        /// </summary>
        public static List<string> WhitelistUserSaleRuleSetIdList { get; set; } = new List<string>();
    }
}

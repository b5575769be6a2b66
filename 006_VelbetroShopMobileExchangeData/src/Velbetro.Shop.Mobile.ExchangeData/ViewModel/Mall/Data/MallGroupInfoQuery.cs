/*
 * A visitor query for mall groups; GetImg defaults to true.
 */
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    public class MallGroupInfoQuery : VisitorUserInfo
    {
        public bool GetImg { get; set; } = true;

        public EMallType MallType { get; set; }

        /// <summary>
        /// The new modifier hides the base flag, so a VisitorUserInfo reference reads a separate
        /// copy.
        /// </summary>
        public new bool IsSwitchAgency { get; set; }
    }
}

/*
 * Holds a customer's profile, agency and salesperson contact details, and role flags as plain
 * settable properties with no logic or validation.
 */
namespace Velbetro.Shop.MobileApp.Data.Models
{
    public class CustomerInfoModel
    {
        public string Nick { get; set; }
        public string AvatarUrl { get; set; }
        public string ChannelName { get; set; }
        public int MallType { get; set; }
        public string AgencyName { get; set; }
        public string SalesmanName { get; set; }
        public string SalesmanMobile { get; set; }
        public bool IsShop { get; set; }
        public bool EnableCreditMall { get; set; }
        /// <summary>
        /// Each role flag is an independent boolean, and nothing here stops several from being true
        /// at once, so callers must decide which takes precedence.
        /// </summary>
        public bool IsAgencyManager { get; set; }
        public bool IsSalesman { get; set; }
        public bool IsDriver { get; set; }
        public bool IsDeliveryShopManager { get; set; }
        public bool IsDeliveryShopDriver { get; set; }
        public bool IsCompanyManager { get; set; }
        public bool IsBindWechat { get; set; }
        /// <summary>
        /// These identifiers are 64-bit and stay zero until set.
        /// </summary>
        public long HeadCId { get; set; }
        public long BranchCId { get; set; }
        public long AgencyId { get; set; }
        public long CustomerId { get; set; }
        public bool IsSwitchAgency { get; set; }
    }
}

/*
 * Flat holder for an application user's ids and profile fields, with no JSON attributes and no
 * behaviour.
 */
namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    public class AppUserInfo
    {
        public long CustomerId { get; set; }
        public long HeadCId { get; set; }
        public long BranchCId { get; set; }
        public long AgencyId { get; set; }
        public long ChannelId { get; set; }
        public long DeliveryShopId { get; set; }
        /// <summary>
        /// CustomerType, CustomerRole, Sex and Status are raw ints, and no enum here limits them.
        /// </summary>
        public int CustomerType { get; set; }
        public int CustomerRole { get; set; }
        public long ManageCompany { get; set; }
        public string UnionId { get; set; }
        public string Username { get; set; }
        public string Nick { get; set; }
        public string Name { get; set; }
        public string Mobile { get; set; }
        public int Sex { get; set; }
        public string HeadImgUrl { get; set; }
        public string Location { get; set; }
        public int Status { get; set; }
        public long StaffId { get; set; }
        public bool IsNotRoleCustomer { get; set; }
        public bool IsSwitchAgency { get; set; }
        /// <summary>
        /// Kept apart from AgencyId. Nothing in this class keeps the two in step, and
        /// IsSwitchAgency is an independent flag.
        /// </summary>
        public long AgencyIdDefault { get; set; }
    }
}

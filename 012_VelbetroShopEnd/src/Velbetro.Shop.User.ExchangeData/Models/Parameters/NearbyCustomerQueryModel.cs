using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 获取相邻客户信息列表 查询模型
    /// </summary>
    public class NearbyCustomerQueryModel : PageSort
    {

        ///<inheritdoc> HeadCId</ inheritdoc>
        public long HeadCId { get; set; }

        ///<inheritdoc> BranchCId</ inheritdoc>
        public long BranchCId { get; set; }

        ///<inheritdoc> AgencyId</ inheritdoc>
        public long AgencyId { get; set; }

        ///<inheritdoc> DeliveryShopId</ inheritdoc>
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// 当前Customer
        /// </summary>
        public long CurrentCustomerId { set; get; }

        /// <summary>
        /// 相邻的判断范围
        /// </summary>
        public int Radius { set; get; } 
    }
}

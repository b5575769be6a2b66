using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    ///客户登录状态表查询Model
    /// </summary>
    public class CustomerLoginActiveQueryModel : PageSort
    {

        /// <inheritdoc/>
        public string UserName { set; get; }
        /// <inheritdoc/>
        public long HeadCId { set; get; }

        /// <inheritdoc/>
        public long BranchCId { set; get; }

        /// <inheritdoc/>
        public long ChannelId { set; get; }

        /// <inheritdoc/>
        public long AgencyId { set; get; }
        /// <summary>
        /// 配送店铺id
        /// </summary>
        public long DeliveryShopId { set; get; }
        /// <inheritdoc/>
        public long BuyerId { set; get; }

        /// <inheritdoc/>
        public long ParentBuyerId { set; get; }

        /// <inheritdoc/>
        public string AgencyName { set; get; }
        /// <summary>
        /// 查询激活或未激活的客户
        /// </summary>
        public bool IsActive { set; get; }

        /// <summary>
        /// 切换代理商？
        /// </summary>
        public bool IsSwitchAgency { set; get; }

        /// <summary>
        /// 客户商城类型
        /// </summary>
        public EMallType MallType { get; set; }
    }
}

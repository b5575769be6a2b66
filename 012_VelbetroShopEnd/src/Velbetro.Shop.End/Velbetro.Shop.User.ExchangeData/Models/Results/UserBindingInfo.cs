using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 用户绑定信息
    /// </summary>
    public class UserBindingInfo
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 总管ID
        /// </summary>
        public long? HeadCId { get; set; }

        /// <summary>
        /// 分公司Id
        /// </summary>
        public long? BranchCId { get; set; }

        /// <summary>
        /// 经销商ID
        /// </summary>
        public long? AgencyId { get; set; }

        /// <summary>
        /// 顾客ID
        /// </summary>
        public long? CustomerId { get; set; }

        /// <summary>
        /// 顾客类型
        /// </summary>
        public ECustomerType? CustomerType { get; set; }

        /// <summary>
        /// 经销商唯一识别ID
        /// </summary>
        public string Uid { get; set; }

        /// <summary>
        /// 绑定平台ID
        /// </summary>
        public string BindingId { get; set; }

        /// <summary>
        /// 绑定平台ID
        /// </summary>
        public string UnionId => string.IsNullOrEmpty(Uid) ? BindingId : Uid;

        /// <summary>
        /// 绑定平台昵称
        /// </summary>
        public string Nick { get; set; }

        /// <summary>
        /// 绑定平台昵称
        /// </summary>
        public string BindingName { get; set; }

        /// <summary>
        /// 绑定平台昵称
        /// </summary>
        public string Nickname => string.IsNullOrEmpty(Nick) ? BindingName : Nick;

        /// <summary>
        /// 上一次登录所属代理商ID
        /// </summary>
        public long HistoryAgencyId { get; set; }

        /// <summary>
        /// 上一次登录所属业务员ID
        /// </summary>
        public long HistoryChannelId { get; set; }

        /// <summary>
        /// 上一次登录所属送货点ID
        /// </summary>
        public long HistoryDeliveryShopId { get; set; }
    }
}

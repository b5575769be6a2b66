using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 送货点返回数据
    /// </summary>
    public class DeliveryShopResult : DeliveryShopTemplate
    {
        /// <summary>
        /// 所属经销商
        /// </summary>
        public string AgencyName { get; set; }
        /// <summary>
        /// 管理员昵称
        /// </summary>
        public string ManagerNick { get; set; }
        /// <summary>
        /// 管理员真实姓名
        /// </summary>
        public string ManagerName { get; set; }
        /// <summary>
        /// 管理员手机号
        /// </summary>
        public string ManagerMobile { get; set; }
        /// <summary>
        /// 管理员Id
        /// </summary>
        public long ManagerId { get; set; }
    }
}

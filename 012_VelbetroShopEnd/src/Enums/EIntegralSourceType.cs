using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum EIntegralSourceType
    {
        /// <summary>
        /// 首次注册
        /// </summary>
        Registration = 1,
        /// <summary>
        /// 推广门店注册
        /// </summary>
        ReferRegistration = 2,
        /// <summary>
        /// 登录
        /// </summary>
        Login = 3,
        /// <summary>
        /// 活动首次下单
        /// </summary>
        FirstOrder = 4,
        /// <summary>
        /// 商品购买（普通）
        /// </summary>
        Buying =5,
        /// <summary>
        /// 商品购买（特殊行业）
        /// </summary>
        BuyingSpecial = 6
    }
}

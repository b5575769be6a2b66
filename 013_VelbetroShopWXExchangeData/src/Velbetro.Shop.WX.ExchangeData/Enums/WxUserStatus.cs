/*
 * Defines a user's subscription states, 1 to 3, and turns each into a localized label through the
 * localizer imported under the alias Facl.
 */
using System;
using Facl = Microsoft.Extensions.Localization;

namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    /// <summary>
    /// 微信用户状态
    /// </summary>
    public enum WxUserStatus
    {
        /// <summary>
        /// 新建，未关注
        /// </summary>
        NoSubscribe = 1,
        /// <summary>
        /// 已关注
        /// </summary>
        Subscribe = 2,
        /// <summary>
        /// 取消关注
        /// </summary>
        Unsubscribe = 3
    }


    public static class WxUserStatusExtensions
    {
        public static string GetDescription(this WxUserStatus wxUserStatus, Facl.IStringLocalizer localizer)
        {
            if (wxUserStatus == WxUserStatus.NoSubscribe)
            {
                return localizer["未关注"].Value;
            }
            else if (wxUserStatus == WxUserStatus.Subscribe)
            {
                return localizer["已关注"].Value;
            }
            // Reached for Unsubscribe and for any undefined value, such as a default 0, so those
            // all read as 已取消关注.
            return localizer["已取消关注"].Value;
        }
    }
}

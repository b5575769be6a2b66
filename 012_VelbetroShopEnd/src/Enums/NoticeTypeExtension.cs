/*
 * Holds per-type data for ENoticeType: a display label, a title, a body-text key, a parameter
 * count, whether a message is sent, and an explanation key for the parameters. Each method is a
 * separate switch over the same members, so adding a notice type means updating every method; an
 * unlisted type falls to the default branch and gets an empty string, zero or false. Content,
 * ParamCount and ParamState describe the same type from three sides and should be changed
 * together.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class NoticeTypeExtension
    {
        /// <summary>
        /// Desc is the only method here with a Custom case, so a custom notice gets a label but an
        /// empty title, an empty content result, a parameter count of 0 and false from SendMsg.
        /// </summary>
        public static string Desc(this ENoticeType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ENoticeType.AuditSuccess:
                    return localizer["资格认证成功"];
                case ENoticeType.DeliveryNewTask:
                    return localizer["新配送任务"];
                case ENoticeType.DeliveryTrade:
                    return localizer["发货通知"];
                case ENoticeType.TradeComplete:
                    return localizer["完成订单"];
                case ENoticeType.ContendOrderTimeout:
                    return localizer["抢单信息过期"];
                case ENoticeType.AuditUpdateShop:
                    return localizer["更新店铺审核结果"];
                case ENoticeType.DeliveryTrade4Staff:
                    return localizer["代下订单发货"];
                case ENoticeType.TradeComplete4Staff:
                    return localizer["代下订单完成"];
                case ENoticeType.SalesQuota:
                    return localizer["销售指标"];
                case ENoticeType.NewMarketTask:
                    return localizer["新任务"];
                case ENoticeType.UncompletedTask:
                    return localizer["未完成任务"];
                case ENoticeType.Custom:
                    return localizer["自定义消息"];
                default:
                    return "";
            }
        }

        /// <summary>
        /// Title uses the same keys as Desc for the eleven members they share, so both return the
        /// same text for them; only Custom differs, returning an empty string here.
        /// </summary>
        public static string Title(this ENoticeType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ENoticeType.AuditSuccess:
                    return localizer["资格认证成功"];
                case ENoticeType.DeliveryNewTask:
                    return localizer["新配送任务"];
                case ENoticeType.DeliveryTrade:
                    return localizer["发货通知"];
                case ENoticeType.TradeComplete:
                    return localizer["完成订单"];
                case ENoticeType.ContendOrderTimeout:
                    return localizer["抢单信息过期"];
                case ENoticeType.AuditUpdateShop:
                    return localizer["更新店铺审核结果"];
                case ENoticeType.DeliveryTrade4Staff:
                    return localizer["代下订单发货"];
                case ENoticeType.TradeComplete4Staff:
                    return localizer["代下订单完成"];
                case ENoticeType.SalesQuota:
                    return localizer["销售指标"];
                case ENoticeType.NewMarketTask:
                    return localizer["新任务"];
                case ENoticeType.UncompletedTask:
                    return localizer["未完成任务"];
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each content key is the matching title key with a suffix appended, so the body text is
        /// looked up as its own entry, separate from the title.
        /// </summary>
        public static string Content(this ENoticeType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ENoticeType.AuditSuccess:
                    return localizer["资格认证成功通知内容"];
                case ENoticeType.DeliveryNewTask:
                    return localizer["新配送任务通知内容"];
                case ENoticeType.DeliveryTrade:
                    return localizer["发货通知内容"];
                case ENoticeType.TradeComplete:
                    return localizer["完成订单通知内容"];
                case ENoticeType.ContendOrderTimeout:
                    return localizer["抢单信息过期通知内容"];
                case ENoticeType.AuditUpdateShop:
                    return localizer["更新店铺审核结果消息内容"];
                case ENoticeType.DeliveryTrade4Staff:
                    return localizer["代下订单发货消息内容"];
                case ENoticeType.TradeComplete4Staff:
                    return localizer["代下订单完成消息内容"];
                case ENoticeType.SalesQuota:
                    return localizer["销售指标消息内容"];
                case ENoticeType.NewMarketTask:
                    return localizer["新任务消息内容"];
                case ENoticeType.UncompletedTask:
                    return localizer["未完成任务消息内容"];
                default:
                    return "";
            }
        }

        /// <summary>
        /// Counts range from 0 to 3: DeliveryTrade, AuditUpdateShop, SalesQuota and UncompletedTask
        /// return 3, three types return 2, TradeComplete returns 1. Types without parameters return
        /// 0, the same value the default gives, so 0 alone cannot tell a known type from an unknown
        /// one.
        /// </summary>
        public static int ParamCount(this ENoticeType type)
        {
            switch (type)
            {
                case ENoticeType.AuditSuccess:
                    return 0;
                case ENoticeType.DeliveryNewTask:
                    return 0;
                case ENoticeType.DeliveryTrade:
                    return 3;
                case ENoticeType.TradeComplete:
                    return 1;
                case ENoticeType.ContendOrderTimeout:
                    return 2;
                case ENoticeType.AuditUpdateShop:
                    return 3;
                case ENoticeType.DeliveryTrade4Staff:
                    return 2;
                case ENoticeType.TradeComplete4Staff:
                    return 2;
                case ENoticeType.SalesQuota:
                    return 3;
                case ENoticeType.NewMarketTask:
                    return 0;
                case ENoticeType.UncompletedTask:
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Only AuditSuccess, DeliveryNewTask, DeliveryTrade and ContendOrderTimeout return true;
        /// TradeComplete is listed yet returns false, the same as the default that covers every
        /// other type, Custom included.
        /// </summary>
        public static bool SendMsg(this ENoticeType type)
        {
            switch (type)
            {
                case ENoticeType.AuditSuccess:
                    return true;
                case ENoticeType.DeliveryNewTask:
                    return true;
                case ENoticeType.DeliveryTrade:
                    return true;
                case ENoticeType.TradeComplete:
                    return false;
                case ENoticeType.ContendOrderTimeout:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// AuditSuccess, DeliveryNewTask and NewMarketTask, the three types ParamCount gives 0,
        /// look up an empty key here; each type with a nonzero count has a key of its own.
        /// </summary>
        public static string ParamState(this ENoticeType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ENoticeType.AuditSuccess:
                    return localizer[""];
                case ENoticeType.DeliveryNewTask:
                    return localizer[""];
                case ENoticeType.DeliveryTrade:
                    return localizer["发货通知替代符说明"];
                case ENoticeType.TradeComplete:
                    return localizer["完成订单通知替代符说明"];
                case ENoticeType.ContendOrderTimeout:
                    return localizer["抢单信息过期通知替代符说明"];
                case ENoticeType.AuditUpdateShop:
                    return localizer["更新店铺审核结果消息替代符说明"];
                case ENoticeType.DeliveryTrade4Staff:
                    return localizer["代下订单发货消息替代符说明"];
                case ENoticeType.TradeComplete4Staff:
                    return localizer["代下订单完成消息替代符说明"];
                case ENoticeType.SalesQuota:
                    return localizer["销售指标消息替代符说明"];
                case ENoticeType.NewMarketTask:
                    return localizer[""];
                case ENoticeType.UncompletedTask:
                    return localizer["未完成任务消息替代符说明"];
                default:
                    // Unlisted types, Custom among them, return an empty string directly without
                    // calling the localizer.
                    return "";
            }
        }
    }
}

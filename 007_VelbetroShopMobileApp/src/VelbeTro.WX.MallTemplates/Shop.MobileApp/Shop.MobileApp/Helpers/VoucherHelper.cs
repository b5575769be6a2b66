/*
 * Converts voucher data passed as object into display text: a minimum-spend label from a
 * VoucherTypeLimited and a localized scope label from an EVoucherUseType.
 */
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;

namespace Velbetro.Shop.MobileApp.Helpers
{
    public static class VoucherHelper
    {
        /// <summary>
        ///  转化为可显示的使用条件
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertVoucherTypeLimited(object value)
        {
            // The value must be a VoucherTypeLimited or null. Null yields an empty string, and any
            // other type throws on the cast.
            VoucherTypeLimited orderLimitd = (VoucherTypeLimited)value;
            if (orderLimitd == null)
            {
                return string.Empty;
            }
            if (orderLimitd.OrderAmount == 0)
            {
                return "None";
            }
            else
            {
                // For example, an OrderAmount of 50000 gives "Min. Spend " followed by its id-ID
                // currency text.
                return "Min. Spend " + orderLimitd.OrderAmount.ToCurrencyString();
            }
        }

        /// <summary>
        /// 转换商品使用范围
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertVoucherApplyFor(object value)
        {
            // Unboxing needs a boxed EVoucherUseType or its underlying type. Values outside the
            // three handled cases return an empty string.
            EVoucherUseType useType = (EVoucherUseType)value;
            switch (useType)
            {

                case EVoucherUseType.All:
                    return MobileResources.VoucherUseTypeAll;
                case EVoucherUseType.Specific:
                    return MobileResources.VoucherUseTypeSpecific;
                case EVoucherUseType.Some:
                    return MobileResources.VoucherUseTypeSome;
                default:
                    return string.Empty;
            }
        }

    }
}

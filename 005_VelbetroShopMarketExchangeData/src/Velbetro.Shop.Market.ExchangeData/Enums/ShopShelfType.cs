using Microsoft.Extensions.Localization;
using Velbetro.Shop.Base.Objects;
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    public static class EShopShelfTypeExtension
    {
        /// <summary>
        /// Only Shelf, PileHead and Other have keys. Any other value returns an empty string.
        /// </summary>
        public static string GetDescription(this EShopShelfType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case EShopShelfType.Shelf:
                    return localizer["货架"];
                case EShopShelfType.PileHead:
                    return localizer["堆头"];
                case EShopShelfType.Other:
                    return localizer["其它"];
                default:
                    return "";
            }
        }

        /// <summary>
        /// Emits one item per EShopShelfType member in ascending value order, with Value set to the
        /// integer as a string. A member without a case in GetDescription would appear with empty
        /// text. Only the item equal to type, Shelf by default, is Selected.
        /// </summary>
        public static List<SelectItem> GetSelectItems(IStringLocalizer localizer, EShopShelfType type = EShopShelfType.Shelf)
        {
            var selectItems = new List<SelectItem>();

            var items = System.Enum.GetValues(typeof(EShopShelfType));

            foreach (var item in items)
            {
                selectItems.Add(new SelectItem
                {
                    Text = ((EShopShelfType)item).GetDescription(localizer),
                    Value = ((int)item).ToString(),
                    Selected = (EShopShelfType)item == type
                });
            }

            return selectItems;
        }
    }
}

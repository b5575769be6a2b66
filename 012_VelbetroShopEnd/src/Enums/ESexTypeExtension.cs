/*
 * Turns ESexType values into localized labels and into a list of Text/Value items. GetSelectItems
 * takes each item's text from GetDescription, so a new member added to the enum shows up in the
 * list but carries an empty label until GetDescription gets a case for it.
 */
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using Velbetro.Shop.Base.Objects;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class ESexTypeExtension
    {
        public static string GetDescription(this ESexType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ESexType.Man:
                    return localizer["男"];
                case ESexType.Woman:
                    return localizer["女"];
                default:
                    return "";
            }
        }

        public static List<SelectItem> GetSelectItems(IStringLocalizer localizer)
        {
            List<SelectItem> list = new List<SelectItem>();
            // Enum.GetValues yields members in ascending numeric order, so Man (1) comes before
            // Woman (2); Value holds the number as text, such as "1" for Man.
            foreach (ESexType item in Enum.GetValues(typeof(ESexType)))
            {
                list.Add(new SelectItem
                {
                    Text = item.GetDescription(localizer),
                    Value = ((int)item).ToString()
                });
            }
            return list;
        }
    }
}

/*
 * Labels EMigrationType values through the localizer and builds Text/Value item lists from them.
 * Both list builders walk the whole enum and take each item's text from GetDescription, so a new
 * member appears in both lists but shows an empty label until GetDescription handles it.
 */
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using Velbetro.Shop.Base.Objects;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class EMigrationTypeEntension
    {
        public static string GetDescription(this EMigrationType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case EMigrationType.SingleAgencyMigration:
                    return localizer["单个经销商迁移"];
                case EMigrationType.SingleShopMigration:
                    return localizer["单个门店迁移"];
                case EMigrationType.AllAgencyMigration:
                    return localizer["分公司下所有经销商迁移"];
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns one item per member in numeric order, Value being the number as text, for
        /// example "2" for SingleShopMigration.
        /// </summary>
        public static List<SelectItem> GetSelectItems(IStringLocalizer localizer)
        {
            List<SelectItem> list = new List<SelectItem>();
            foreach (EMigrationType item in Enum.GetValues(typeof(EMigrationType)))
            {
                list.Add(new SelectItem
                {
                    Text = item.GetDescription(localizer),
                    Value = ((int)item).ToString()
                });
            }
            return list;
        }

        public static List<SelectItem> GetAgencyMigrationItems(IStringLocalizer localizer)
        {
            List<SelectItem> list = new List<SelectItem>();
            foreach (EMigrationType item in Enum.GetValues(typeof(EMigrationType)))
            {
                // Skips only SingleShopMigration, so with the current members the list holds
                // SingleAgencyMigration (1) and then AllAgencyMigration (3).
                if(item != EMigrationType.SingleShopMigration)
                {
                    list.Add(new SelectItem
                    {
                        Text = item.GetDescription(localizer),
                        Value = ((int)item).ToString()
                    });
                }                
            }
            return list;
        }
    }
}

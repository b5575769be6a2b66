/*
 * Maps each of the four EMigrationStatus members to a localized label, using the Chinese text as
 * the localizer key; any value outside 1 to 4, including an unset 0, yields an empty string.
 */
using Microsoft.Extensions.Localization;
using Velbetro.Shop.Base.Objects;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class EMigrationStatusEntension
    {
        public static string GetDescription(this EMigrationStatus status, IStringLocalizer localizer)
        {
            switch (status)
            {
                case EMigrationStatus.WaitMigrate:
                    return localizer["待迁移"];
                case EMigrationStatus.Migrating:
                    return localizer["迁移中"];
                case EMigrationStatus.Finished:
                    return localizer["已完成"];
                case EMigrationStatus.Closed:
                    return localizer["已关闭"];
                default:
                    return "";
            }
        }
    }
}

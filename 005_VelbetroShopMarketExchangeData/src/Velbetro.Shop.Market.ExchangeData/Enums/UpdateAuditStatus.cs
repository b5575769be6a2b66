/*
 * Extends EUpdateAuditStatus, declared elsewhere, with localized text for its audit outcomes.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    public static class EUpdateAuditStatusExtensions
    {
        /// <summary>
        /// Covers WaitAudit, AuditSuccess and AuditFail. Any other value returns string.Empty.
        /// </summary>
        public static string Desc(this EUpdateAuditStatus status, IStringLocalizer localizer)
        {
            switch (status)
            {
                case EUpdateAuditStatus.AuditFail:
                    return localizer["审核失败"];
                case EUpdateAuditStatus.AuditSuccess:
                    return localizer["审核成功"];
                case EUpdateAuditStatus.WaitAudit:
                    return localizer["待审核"];
                default: return string.Empty;
            }
        }
    }
}

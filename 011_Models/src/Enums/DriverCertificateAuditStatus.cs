/*
 * Each certificate audit status maps to a fixed localizer key, and the key is resolved through the
 * supplied IStringLocalizer to give display text.
 */
using Microsoft.Extensions.Localization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
	public static class CertificateAnditStatusExtensions
	{
		public static string Desc(this ECertificateAuditStatus status, IStringLocalizer localizer)
		{
			switch (status)
			{
				case ECertificateAuditStatus.AuditFail:
					return localizer["审核失败"];
				case ECertificateAuditStatus.AuditSuccess:
					return localizer["审核成功"];
				case ECertificateAuditStatus.WaitAudit:
					return localizer["待审核"];
				// Any value without its own case, including an undefined cast integer, gets an
				// empty string.
				default:
					return string.Empty;
			}
		}
	}
}

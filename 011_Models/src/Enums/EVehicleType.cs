/*
 * Each of the six Bosnet upload states gets its own resource key, looked up through the supplied
 * IStringLocalizer. The states are pending, success and failure, each for SO and for DO.
 */
using Microsoft.Extensions.Localization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
	public static class BosnetStatusExtensions
	{
		public static string Desc(this EBosnetStatus status, IStringLocalizer localizer)
		{
			switch (status)
			{
				case EBosnetStatus.SOSuccess:
					return localizer["BosnetSOSuccess"];
				case EBosnetStatus.DOSuccess:
					return localizer["BosnetDOSuccess"];
				case EBosnetStatus.SOFailure:
					return localizer["BosnetSOFailed"];
				case EBosnetStatus.DOFailure:
					return localizer["BosnetDOFailed"];
				case EBosnetStatus.SOPending:
					return localizer["BosnetSOPending"];
				case EBosnetStatus.DOPending:
					return localizer["BosnetDOPending"];
				// Any other enum value, such as a default or undefined one, gets an empty string
				// instead of a lookup.
				default:
					return string.Empty;
			}
		}
	}
}

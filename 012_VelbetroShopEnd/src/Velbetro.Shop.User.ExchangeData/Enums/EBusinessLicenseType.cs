/*
 * Extension methods for EBusinessLicenseType that map each of the three members they handle to a
 * fixed uppercase code, to a localized label, and into a label-to-number dictionary. ToDictionary
 * calls GetDescription for its keys, so it needs the same localizer and yields labels in the
 * current culture.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Localization;
using Velbetro.Shop.Mall.ExchangeData;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    /// <summary>
    /// 客户营业执照类型
    /// </summary>
    public static class BusinessLicenseTypeExtensions
    {
        /// <summary>
        /// 客户营业执照类型
        /// </summary>
        public static string GetValue(this EBusinessLicenseType licenseType)
        {
            // Members other than these three cases, such as an undefined cast value, return an
            // empty string, and no exception is thrown.
            switch (licenseType)
            {
                case EBusinessLicenseType.NationalLegal:
                    return "NATIONAL_LEGAL";
                case EBusinessLicenseType.NationalLegalMerge:
                    return "NATIONAL_LEGAL_MERGE";
                case EBusinessLicenseType.InstRgstCtf:
                    return "INST_RGST_CTF";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 获取执照类型中文描述
        /// </summary>
        /// <param name="licenseType"></param>
        /// <param name="localizer"></param>
        /// <returns></returns>
        public static string GetDescription(this EBusinessLicenseType licenseType, IStringLocalizer localizer)
        {
            // Uses the same three cases as GetValue; the indexer's LocalizedString converts
            // implicitly to string, and unknown members give an empty string.
            switch (licenseType)
            {
                case EBusinessLicenseType.NationalLegal:
                    return localizer["营业执照"];
                case EBusinessLicenseType.NationalLegalMerge:
                    return localizer["营业执照[多证合一]"];
                case EBusinessLicenseType.InstRgstCtf:
                    return localizer["事业单位法人证书"];
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 转化为字段
        /// </summary>
        /// <param name="localizer"></param>
        /// <returns></returns>
        public static Dictionary<string, int> ToDictionary(IStringLocalizer localizer)
        {
            // Values 1 to 3 are literals in case order, not casts of the enum; if two labels
            // localized to the same text, the duplicate key would make Add throw.
            return new Dictionary<string, int>
            {
                { GetDescription(EBusinessLicenseType.NationalLegal, localizer), 1 },
                { GetDescription(EBusinessLicenseType.NationalLegalMerge, localizer),2 },
                { GetDescription(EBusinessLicenseType.InstRgstCtf, localizer),3 }
            };
        }
    }
}

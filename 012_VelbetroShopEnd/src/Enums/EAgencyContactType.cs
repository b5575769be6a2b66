/*
 * Extension methods that map each EAgencyContactType member to a fixed uppercase code, to a
 * localized label, and to a label-to-number dictionary. ToDictionary builds its keys by calling
 * GetDescription, so its labels depend on the localizer passed in, while GetValue needs no
 * localizer at all.
 */
using Microsoft.Extensions.Localization;
using System.Collections.Generic;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class AgencyContactTypeExtensions
    {
        /// <summary>
        /// 联系人类型
        /// </summary>
        public static string GetValue(this EAgencyContactType contactType)
        {
            // Any value outside the four named members, including an undefined integer cast to the
            // enum, yields an empty string rather than throwing.
            switch (contactType)
            {
                case EAgencyContactType.LegalPerson:
                    return "LEGAL_PERSON";
                case EAgencyContactType.Controller:
                    return "CONTROLLER";
                case EAgencyContactType.Agent:
                    return "AGENT";
                case EAgencyContactType.Other:
                    return "OTHER";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// 获取联系人类型中文描述
        /// </summary>
        /// <param name="contactType"></param>
        /// <param name="localizer"></param>
        /// <returns></returns>
        public static string GetDescription(this EAgencyContactType contactType, IStringLocalizer localizer)
        {
            // Each label comes from the localizer indexer, and the returned LocalizedString
            // converts implicitly to string, so the text is whatever the current resources supply
            // for that key.
            switch (contactType)
            {
                case EAgencyContactType.LegalPerson:
                    return localizer["法人"];
                case EAgencyContactType.Controller:
                    return localizer["实际控制人"];
                case EAgencyContactType.Agent:
                    return localizer["代理人"];
                case EAgencyContactType.Other:
                    return localizer["其他"];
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
            // The numbers 1 to 4 are written as literals, not cast from the enum; keys are
            // localized labels, so two members localized to the same text would make the
            // initializer's Add throw on a duplicate key.
            return new Dictionary<string, int>
            {
                { GetDescription(EAgencyContactType.LegalPerson, localizer), 1 },
                { GetDescription(EAgencyContactType.Controller, localizer),2 },
                { GetDescription(EAgencyContactType.Agent, localizer),3 },
                 { GetDescription(EAgencyContactType.Other, localizer),4 }
            };
        }
    }
}

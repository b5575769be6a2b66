/*
 * Turns a news content type into a localized label through the given localizer, so Custom and
 * ExternalLink each show their own text while undefined values get empty text.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    public static class NewsContentTypeExtension
    {
        public static string Desc(this ENewsContentType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ENewsContentType.Custom:
                    return localizer["自定义内容"];
                case ENewsContentType.ExternalLink:
                    return localizer["外链接"];
                default:
                    return "";
            }
        }
    }
}

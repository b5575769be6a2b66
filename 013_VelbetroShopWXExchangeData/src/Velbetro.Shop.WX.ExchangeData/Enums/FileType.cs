/*
 * Turns a file type into a localized label: Img, Video and Voice each look up their own resource
 * key, and any other value gets an empty string.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    public static class FileTypeExtension
    {
        public static string Desc(this EFileType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case EFileType.Img:
                    return localizer["图片"];
                case EFileType.Video:
                    return localizer["视频"];
                case EFileType.Voice:
                    return localizer["语音"];
                default:
                    return "";
            }
        }
    }
}

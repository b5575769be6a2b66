/*
 * Shelf module kinds are numbered upward from Carousel as 1 to Discount as 17, so inserting a
 * member shifts every later value.
 */
namespace Velbetro.Shop.MobileApp.Data.Enums
{
    public enum ShelfModuleType
    {
        Carousel = 0x01,
        Image,
        Product,
        Category,
        News,
        Location,
        Search,
        ImageAndText,
        Title,
        Text,
        CountDown,
        Blank,
        Separator,
        Video,
        Voucher,
        Miaosha,
        Discount
    }
}

namespace Velbetro.Shop.MobileApp
{
    /// <summary>
    /// How a cart line is bought (AddProductToCar.BuyType): wholesale in the cash mall, retail in the points mall.
    /// </summary>
    public static class BuyType
    {
        public const int Wholesale = 0;

        public const int Retail = 1;
    }
}

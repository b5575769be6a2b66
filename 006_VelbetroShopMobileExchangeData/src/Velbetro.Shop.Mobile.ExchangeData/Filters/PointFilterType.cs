namespace Velbetro.Shop.Mobile.ExchangeData.Filters
{
    /// <summary>
    /// Which of the customer's point movements a list shows: all, the points awarded or the points spent.
    /// </summary>
    public enum PointFilterType
    {
        All,
        Award,
        Cost
    }
}

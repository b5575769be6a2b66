namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    /// <summary>
    /// The trade whose detail is asked for.
    /// </summary>
    public class TradeModel
    {
        public long TradeId { get; set; }

        public bool IsSwitchAgency { get; set; }
    }
}

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Shelfs
{
    /// <summary>
    /// One shelf of the agency.
    /// </summary>
    public class GetAgencyShelfQuery
    {
        public long ShelfId { get; set; }
    }
}

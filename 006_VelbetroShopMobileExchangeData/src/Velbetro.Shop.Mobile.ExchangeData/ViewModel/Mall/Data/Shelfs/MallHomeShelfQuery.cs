namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Shelfs
{
    /// <summary>
    /// The shelf modules of the mall's home page, for the visitor or the signed-in customer.
    /// </summary>
    public class MallHomeShelfQuery : VisitorUserInfo
    {
    }
}

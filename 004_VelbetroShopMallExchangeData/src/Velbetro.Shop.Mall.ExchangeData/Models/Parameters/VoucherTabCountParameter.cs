namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// Asks for the number of the customer's vouchers by status (the customer comes from the session).
    /// </summary>
    public class VoucherTabCountParameter
    {
    }
}

/*
 * Refund detail type that adds no members to its template base.
 */
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class RefundDetailInfo : RefundDetailTemplate
    {
    }
}

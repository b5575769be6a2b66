/*
 * Exposes the union transfer record template fields unchanged, under a result type name.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Templates;

    public class UnionTransferRecordResult : UnionTransferRecordTemplate
    {
    }
}

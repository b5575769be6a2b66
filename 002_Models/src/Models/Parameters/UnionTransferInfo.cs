/*
 * Parameter form of a transfer that adds nothing to UnionTransferTemplate.
 */
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class UnionTransferInfo : UnionTransferTemplate
    {

    }
}

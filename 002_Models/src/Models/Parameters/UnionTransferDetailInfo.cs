/*
 * Parameter form of a transfer detail that adds nothing to UnionTransferDetailTemplate.
 */
using Velbetro.Shop.Analysis.ExchangeData.Models.Results;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class UnionTransferDetailInfo : UnionTransferDetailTemplate
    {

    }
}

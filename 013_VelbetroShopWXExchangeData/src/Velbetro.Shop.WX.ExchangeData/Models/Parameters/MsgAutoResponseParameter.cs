using Velbetro.Shop.WX.ExchangeData.Models.Templates;

namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    /// <summary>
    /// Reuses MsgAutoResponseTemplate as a parameter type; it adds no members.
    /// </summary>
    public class MsgAutoResponseParameter : MsgAutoResponseTemplate
    {
    }
}

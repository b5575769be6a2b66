using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 货架模版通用参数
    /// </summary>
    public class ShelfTemplateParameter : ShelfTemplateTemplate
    {
    }
}

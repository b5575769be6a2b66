using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 顾客外键关系返回数据
    /// </summary>
    public class CustomerForeignRelationResult : CustomerForeignRelationTemplate
    {
    }
}

using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 经销商扩展模型
    /// </summary>
    public class AgencyExtendParameter : AgencyExtendTemplate
    {
    }
}

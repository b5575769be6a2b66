using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 通知模版返回数据
    /// </summary>
    public class NoticeTemplateResult : NoticeTemplateTemplate
    {
    }
}

using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 公告模板实体
    /// </summary>
    public class NoticeTemplateInfo : NoticeTemplateTemplate
    {

    }
}

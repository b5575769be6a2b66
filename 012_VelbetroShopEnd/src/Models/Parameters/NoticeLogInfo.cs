using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    ///公告阅读记录表实体
    /// </summary>
    public class NoticeLogInfo : NoticeLogTemplate
    {
    }
}

using System.Collections.Generic;
using ValleLia;
using Velbetro.Shop.Base;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// Firebase 推送模型
    /// </summary>
    public class FirebaseSendNotification : PageSort
    {

        /// <summary>
        /// Firebase Token
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 消息模板集合
        /// </summary>
        public List<string> Message { get; set; }

    }

}

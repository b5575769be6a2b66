using System;

namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    public enum SendType
    {
        /// <summary>
        /// 单发
        /// </summary>
        Single = 1,

        /// <summary>
        /// 群发
        /// </summary>
        Mass = 2
    }
}

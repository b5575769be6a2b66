using System;

namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    /// <summary>
    /// 发送消息类型枚举类
    /// </summary>
    public enum SendMode
    {
        /// <summary>
        /// 单发
        /// </summary>
        Single = 1,

        /// <summary>
        /// 群发
        /// </summary>
        Mass = 2,

        /// <summary>
        /// 按标签群发
        /// </summary>
        MassTag = 3,

        /// <summary>
        /// 群发预览
        /// </summary>
        Active = 4,

        /// <summary>
        /// 群发测试
        /// </summary>
        ActiveTag = 5,

        /// <summary>
        /// 群发测试
        /// </summary>
        PreView = 6,

        /// <summary>
        /// 按组群发
        /// </summary>
        ActiveGroup = 7,
        /// <summary>
        /// 按OpenI群发
        /// </summary>
        MassOpenIds = 8,
        /// <summary>
        /// 按OpenI活动号群发
        /// </summary>
        ActiveOpenIds = 9
    }
}

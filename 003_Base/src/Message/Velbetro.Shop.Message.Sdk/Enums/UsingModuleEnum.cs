using System;

namespace Velbetro.Shop.Base
{
    /// <summary>
    /// Module类型
    /// </summary>
    [Flags]
    public enum UsingModuleEnum
    {
        /// <summary>
        /// mall-系统
        /// </summary>
        Mall = 1 << 0,

        #region 运输系统
        /// <summary>
        /// 微信通知
        /// </summary>
        Wechat = 1 << 1,

        /// <summary>
        /// 运输系统
        /// </summary>
        Transportation = 1 << 2,
        #endregion

        #region 仓储系统
        /// <summary>
        /// 仓储系统
        /// </summary>
        Warehousing = 1 << 3,
        #endregion
    }
}

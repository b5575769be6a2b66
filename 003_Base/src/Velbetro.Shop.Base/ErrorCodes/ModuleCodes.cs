namespace Velbetro.Shop.Base.ErrorCodes
{
    public class ModuleCodes
    {
        internal const string SystemCode = "A";

        #region 各个模块
        /// <summary>
        /// 分析管理
        /// </summary>
        internal const string Analysis = "01";
        /// <summary>
        /// 客户管理
        /// </summary>
        internal const string User = "02";
        /// <summary>
        /// 商城系统
        /// </summary>
        internal const string Mall = "03";
        /// <summary>
        /// 微信系统
        /// </summary>
        internal const string WeChat = "04";
        /// <summary>
        /// 仓库管理
        /// </summary>
        internal const string Warehousing = "05";
        /// <summary>
        /// 物流配送
        /// </summary>
        internal const string Transportation = "06";
        /// <summary>
        /// 营销活动
        /// </summary>
        internal const string Market = "07";
        #endregion
    }
}

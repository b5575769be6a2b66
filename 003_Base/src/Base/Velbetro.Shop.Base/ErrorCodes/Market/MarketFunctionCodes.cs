namespace Velbetro.Shop.Base.ErrorCodes.Market
{
    /// <summary>
    /// 市场功能编码
    /// </summary>
    public class MarketFunctionCodes
    {
        /// <summary>
        /// 功能编号 - 生动化收集
        /// </summary>
        internal const string ShopCollect = "01";

        /// <summary>
        /// 功能编号 - 检查生动化
        /// </summary>
        internal const string MarketCheckDisplay = "02";

        /// <summary>
        /// 功能编号 - 任务管理
        /// </summary>
        internal const string MarketMission = "03";

        /// <summary>
        /// 功能编号 - 门店库存管理
        /// </summary>
        internal const string ShopStore = "05";

        /// <summary>
        /// 功能编号 - 工作簽到
        /// </summary>
        internal const string Signing = "04";

        /// <summary>
        /// 功能编号 - 问卷调研
        /// </summary>
        internal const string Questionnaire = "06";

        /// <summary>
        /// 功能编号 - 产品备案
        /// </summary>
        internal const string ProductCode = "07";

        /// <summary>
        /// 功能编号 -  门店资料变更
        /// </summary>
        internal const string UpdateShopRecord = "08";

        /// <summary>
        /// 功能编号 - 排班管理
        /// </summary>
        internal const string DutyScheduling = "09";

        /// <summary>
        /// 功能编号 - 货架资料
        /// </summary>
        internal const string ShopShelf = "10";

        /// <summary>
        /// 获取错误代码
        /// </summary>
        /// <param name="functionCode"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static string GetErrorCode(string functionCode, string errorCode)
        {
            return ErrorCodeHelper.GetFullErrorCode(ModuleCodes.Market, functionCode, errorCode);
        }
    }
}

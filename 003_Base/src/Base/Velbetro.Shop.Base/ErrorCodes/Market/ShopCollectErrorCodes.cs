namespace Velbetro.Shop.Base.ErrorCodes.Market
{
    /// <summary>
    /// 门店收集错误代码
    /// </summary>
    public class ShopCollectErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "01";

        /// <summary>
        /// 参数无效
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 尚未对该门点提交采集计划
        /// </summary>
        public const string NotCollectShop = "002";
    }
}

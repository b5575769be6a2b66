namespace Velbetro.Shop.Base.ErrorCodes.Market
{
    /// <summary>
    /// 门点库存错误代码
    /// </summary>
    public class ShopStoreErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "05";

        /// <summary>
        /// 参数无效
        /// </summary>
        public const string ParamIsInvalid = "001";
    }
}

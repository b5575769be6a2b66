namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 门店类型错误代码
    /// </summary>
    public class ShopTypeErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "07";

        #region Create&Update ShopType

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 门店类型不存在
        /// </summary>
        public const string ShopTypeIsNotExist = "002";

        /// <summary>
        /// 门店类型不存在
        /// </summary>
        public const string ShopTypeIsNotExistWithParam = "003";

        #endregion
    }
}

namespace Velbetro.Shop.Base.ErrorCodes.User
{
    public class AddressErrorCodes
    {
        public const string FunctionCode = "19";
        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 送货地址不存在
        /// </summary>
        public const string AddressIsNotExist = "002";
        /// <summary>
        /// 送货地址不存在
        /// </summary>
        public const string AddressIsNotExistWithParam = "003";
        /// <summary>
        /// 送货地址已经为默认配置
        /// </summary>
        public const string AddressIsDefault = "004";
    }
}

namespace Velbetro.Shop.Base.ErrorCodes.User
{
    public class BlockErrorCodes
    {
        public const string FunctionCode = "05";
        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 板块不存在
        /// </summary>
        public const string BlockIsNotExist = "002";
        /// <summary>
        /// 板块不存在
        /// </summary>
        public const string BlockIsNotExistWithParam = "003";
    }
}

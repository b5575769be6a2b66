namespace Velbetro.Shop.Base.ErrorCodes.Transportation
{
    /// <summary>
    /// 配送設定錯誤代碼
    /// </summary>
    public class DeliverySettingErrorCodes
    {
        /// <summary>
        /// 功能編號
        /// </summary>
        public const string FunctionCode = "05";

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsNull = "001";

        /// <summary>
        /// 配送設定不存在
        /// </summary>
        public const string SettingIsNotExist = "002";
    }
}

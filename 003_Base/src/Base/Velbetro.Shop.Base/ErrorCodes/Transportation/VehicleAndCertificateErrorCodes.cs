namespace Velbetro.Shop.Base.ErrorCodes.Transportation
{
    /// <summary>
    /// 配送车辆与身份证错误代码
    /// </summary>
    public class VehicleAndCertificateErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "06";

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 没有任何车辆
        /// </summary>
        public const string NoAnyVehicles = "002";

        /// <summary>
        /// 找不到该证件
        /// </summary>
        public const string NotFoundCertificate = "003";
    }
}

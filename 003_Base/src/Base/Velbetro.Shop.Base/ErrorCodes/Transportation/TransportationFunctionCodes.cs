namespace Velbetro.Shop.Base.ErrorCodes.Transportation
{
    /// <summary>
    /// 运输功能编码
    /// </summary>
    public class TransportationFunctionCodes
    {
        /// <summary>
        /// 配送订单功能编码
        /// </summary>
        internal const string TransportationOrder = "01";

        /// <summary>
        /// 配送单打印功能编码
        /// </summary>
        internal const string TransportationPrint = "02";

        /// <summary>
        /// 外部订单
        /// </summary>
        internal const string OuterOrder = "03";

        /// <summary>
        /// 合作配送
        /// </summary>
        internal const string ContendOrder = "04";

        /// <summary>
        /// 配送设置
        /// </summary>
        internal const string DeliverySetting = "05";

        /// <summary>
        /// 配送车辆与身份证管理
        /// </summary>
        internal const string VehicleAndCertificate = "06";

        /// <summary>
        /// 获取错误代码
        /// </summary>
        /// <param name="functionCode"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static string GetErrorCode(string functionCode, string errorCode)
        {
            return ErrorCodeHelper.GetFullErrorCode(ModuleCodes.Transportation, functionCode, errorCode);
        }
    }
}

namespace Velbetro.Shop.Base.ErrorCodes.Transportation
{
    /// <summary>
    /// 配送打印错误代码
    /// </summary>
    public class TransportationPrintErrorCodes
    {
        public const string FunctionCode = "02";

        /// <summary>
        /// 打印设备重复，请确认保存
        /// </summary>
        public const string PrinterAlreadyExists = "001";

        /// <summary>
        /// 打印设备未找到，请检查设备
        /// </summary>
        public const string PrinterNotFound = "002";

        /// <summary>
        /// 获取打印机状态失败
        /// </summary>
        public const string FailedGettingStatus = "003";

        /// <summary>
        /// 打印的订单未找到
        /// </summary>
        public const string PrintOrderNotFound = "004";

        /// <summary>
        /// 打印机类型不正确
        /// </summary>
        public const string PrinterInvalid = "005";

        /// <summary>
        /// 没有绑定打印机
        /// </summary>
        public const string NoPrinterBinded = "006";

        /// <summary>
        /// 配送人員沒有綁定打印機
        /// </summary>
        public const string DeliveryManHasPrinter = "007";
        public const string FailedPushing = "008";
    }
}

namespace Velbetro.Shop.Base.ErrorCodes.Market
{
    /// <summary>
    /// 市场生动化管理错误代码
    /// </summary>
    public class MarketCheckDisplayErrorCode
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "02";

        /// <summary>
        /// 参数无效
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 图片陈列不存在
        /// </summary>
        public const string DisplayIsNotExist = "002";

        /// <summary>
        /// 商店编号参数异常
        /// </summary>
        public const string ShopIdErrCode = "003";

        /// <summary>
        /// 员工编号参数异常
        /// </summary>
        public const string StaffIdErrCode = "004";

        /// <summary>
        /// 检查内容参数异常
        /// </summary>
        public const string ContentErrCode = "005";

        /// <summary>
        /// 任务详情记录编号参数异常
        /// </summary>
        public const string MissionDetailRecordIdErrCode = "006";

        /// <summary>
        /// 货架信息编码参数异常
        /// </summary>
        public const string ShelfIdErrCode = "007";
    }
}

namespace Velbetro.Shop.Base.ErrorCodes.User
{
    /// <summary>
    /// 客户功能编码管理
    /// </summary>
    public class UserFunctionCodes
    {
        /// <summary>
        /// 功能编码 - 总公司
        /// </summary>
        internal const string Company = "01";

        /// <summary>
        /// 功能编码 - 总公司人员
        /// </summary>
        internal const string CompanyStaff = "02";

        /// <summary>
        /// 功能编码 - 代理区域
        /// </summary>
        internal const string Agency = "03";

        /// <summary>
        /// 功能编码 - 代理关系
        /// </summary>
        internal const string AgencyRelation = "04";

        /// <summary>
        /// 功能编码 - 分区
        /// </summary>
        internal const string Block = "05";

        /// <summary>
        /// 功能编码 - 通道
        /// </summary>
        internal const string Channel = "06";

        /// <summary>
        /// 功能编码 - 门店类型
        /// </summary>
        internal const string ShopType = "07";

        /// <summary>
        /// 功能编码 - 客户
        /// </summary>
        internal const string Customer = "08";

        /// <summary>
        /// 功能编码 - 授信记录
        /// </summary>
        internal const string Credit = "09";

        /// <summary>
        /// 功能编码 - 通知模板
        /// </summary>
        internal const string Notice = "10";

        /// <summary>
        /// 功能编码 - 迁移记录
        /// </summary>
        internal const string MigrationRecord = "11";

        /// <summary>
        /// 功能编码 - 总公司投诉
        /// </summary>
        internal const string AgencyComplain = "12";

        /// <summary>
        /// 功能编码 - 客户绑定
        /// </summary>
        internal const string UserBinding = "13";

        /// <summary>
        /// 功能编码 - 客户协议
        /// </summary>
        internal const string CustomerProtocol = "14";

        /// <summary>
        /// 功能编码 - 送货门店
        /// </summary>
        internal const string DeliveryShop = "15";

        /// <summary>
        /// 功能编码 - 積分
        /// </summary>
        internal const string Integral = "16";

        /// <summary>
        /// 功能编码 - 代理商账期管理
        /// </summary>
        internal const string AgencyCreditPeriod = "17";

        /// <summary>
        /// 功能编码 - 代理商银行卡管理
        /// </summary>
        internal const string AgencyBankAccount = "18";

        /// <summary>
        /// 功能编码 - 收货地址管理
        /// </summary>
        internal const string Address = "19";

        /// <summary>
        /// 功能编码 - Xendit提现通道
        /// </summary>
        internal const string XenditDisbursementBank = "20";

        /// <summary>
        /// 功能编码 - 代理商提现管理
        /// </summary>
        internal const string AgencyDisbursementManagement = "21";

        /// <summary>
        /// 功能编码 - 节假日设置
        /// </summary>
        internal const string PublicHoliday = "22";

        /// <summary>
        /// 获取错误代码
        /// </summary>
        /// <param name="functionCode"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static string GetErrorCode(string functionCode, string errorCode)
        {
            return ErrorCodeHelper.GetFullErrorCode(ModuleCodes.User, functionCode, errorCode);
        }
    }
}

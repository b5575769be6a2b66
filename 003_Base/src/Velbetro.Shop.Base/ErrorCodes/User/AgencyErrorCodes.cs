namespace Velbetro.Shop.Base.ErrorCodes.User
{
    public class AgencyErrorCodes
    {
        public const string FunctionCode = "03";
        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";
        /// <summary>
        /// 公司不存在
        /// </summary>
        public const string AgencyIsNotExist = "002";
        /// <summary>
        /// 公司不存在
        /// </summary>
        public const string AgencyIsNotExistWithParam = "003";
        /// <summary>
        /// 非未开启状态不能设为取消
        /// </summary>
        public const string NotEnableSetCancle = "004";
        /// <summary>
        /// 登录异常
        /// </summary>
        public const string StatusLoginError = "005";
        /// <summary>
        /// 公司已开通 Cmb
        /// </summary>
        public const string HaveRegisteredCmb = "006";
        /// <summary>
        /// 公司没有开通 Cmb
        /// </summary>
        public const string CmbUnregistered = "007";
        /// <summary>
        /// 公司扩展信息不存在
        /// </summary>
        public const string AgencyExtendNotFound="008";
        /// <summary>
        /// 公司批量导入没有任何数据项
        /// </summary>
        public const string NoAnyDataImport="009";
        /// <summary>
        /// 批量导入中没有任何分公司
        /// </summary>
        public const string NoContanitsAnyImportBranchCompany="010";
        /// <summary>
        /// 分公司,代理商 没有发现
        /// </summary>
        public const string NotFoundBranchCompany = "011";
        /// <summary>
        /// 名称重复
        /// </summary>
        public const string NameIsUsed = "012";
        /// <summary>
        /// 编码重复
        /// </summary>
        public const string CodeIsUsed = "013";

        /// <summary>
        /// 地址为空
        /// </summary>
        public const string AddressIsEmpty = "014";
        /// <summary>
        /// SAP编码为空
        /// </summary>
        public const string SapCodeIsEmpty = "015";
        /// <summary>
        /// 名称为空
        /// </summary>
        public const string NameIsEmpty = "016";
        /// <summary>
        /// 总公司编码有效性判断
        /// </summary>
        public const string BranchCCodeIsEmpty = "017";
        /// <summary>
        /// 无有效网络支付类型配置信息
        /// </summary>
        public const string NoOnlinePayTypes = "018";
        /// <summary>
        /// 公司已开通
        /// </summary>
        public const string PayTypeAlreadySet = "019";
        /// <summary>
        /// 公司没有开通
        /// </summary>
        public const string PayTypeNotFound = "020";
        /// <summary>
        /// 不支持重新设置（非未注册状态不能设置）
        /// </summary>
        public const string ResetNotAllowed = "021";
        //
        // 摘要:
        //     返回xendit注册状态出错
        public const string FailedToGetRegStatus = "022";
        //
        // 摘要:
        //     调用xendit注册方法返回错误
        public const string XenditFailed = "023";
        //
        // 摘要:
        //     重复提交
        public const string XenditBusinessDuplicateEmail = "024";
    }
}

namespace Velbetro.Shop.Base.ErrorCodes.User
{
    public class CompanyErrorCode
    {
        /// <summary>
        /// 公司管理功能码
        /// </summary>
        public const string FunctionCode = "01";

        // ////////////公司管理错误码列表//////////////
        /// <summary>
        /// 公司id错误
        /// </summary>
        public const string CompanyIdErrCode = "001";
        /// <summary>
        /// 默认名称为空
        /// </summary>
        public const string NameNullErrCode = "002";
        /// <summary>
        /// 名称重复
        /// </summary>
        public const string NameRepetitionErrCode = "003";
        /// <summary>
        /// 上级公司错误
        /// </summary>
        public const string ParnetIdErrCode = "004";
        /// <summary>
        /// 缺少SPAID
        /// </summary>
        public const string SPAIDNullErrCode = "005";
        /// <summary>
        /// 公司状态错误
        /// </summary>
        public const string StatusErrCode = "006";
        /// <summary>
        /// SPAID重复
        /// </summary>
        public const string SPAIDRepetitionErrCode = "007";
        /// <summary>
        /// 该分公司下已经绑定代理商,禁止冻结.
        /// </summary>
        public const string BranchFreezeErrCode = "008";
        /// <summary>
        /// 该总公司下已经绑定分公司,禁止冻结.
        /// </summary>
        public const string HeadFreezeErrCode = "009";
        /// <summary>
        /// 修改只能是一层,
        /// </summary>
        public const string ParentOnlyErrCode = "010";
        /// <summary>
        /// 代理商名不能包含 Sales或Collect字样
        /// </summary>
        public const string NameErrorErrCode = "011";
    }
}

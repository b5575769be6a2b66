namespace Velbetro.Shop.Base.ErrorCodes.Market
{
    /// <summary>
    /// 问卷调研错误代码
    /// </summary>
    public class QuestionnaireErrorCode
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "06";
        /// <summary>
        /// 总公司编号参数异常
        /// </summary>
        public const string HeadCIdErrCode = "001";

        /// <summary>
        /// 问卷调研标题参数异常
        /// </summary>
        public const string TitleErrCode = "002";

        /// <summary>
        /// 问卷调研描述参数异常
        /// </summary>
        public const string DescriptionErrCode = "003";

        /// <summary>
        /// 问卷调研序号错误
        /// </summary>
        public const string SerialErrCode = "004";

        /// <summary>
        /// 问题选项错误
        /// </summary>
        public const string ProblemErrCode = "005";

        /// <summary>
        /// 问题名称为空
        /// </summary>
        public const string ProblemNameErrCode = "006";

        /// <summary>
        /// 问题类型为空
        /// </summary>
        public const string ProblemTypeErrCode = "007";

        /// <summary>
        /// 选项为空
        /// </summary>
        public const string ProblemOptionErrCode = "008";

        /// <summary>
        /// 选项名称为空
        /// </summary>
        public const string ProblemOptionNameErrCode = "009";

        /// <summary>
        /// 选项类型为空
        /// </summary>
        public const string ProblemOptionTypeErrCode = "010";
        /// <summary>
        /// 问卷调研ID不存在
        /// </summary>
        public const string QuestionnaireIdErrCode = "011";
        /// <summary>
        /// 任务子表ID不能为空
        /// </summary>
        public const string MissionDetailRecordIdErrCode = "012";
        /// <summary>
        /// 导购ID不能为空
        /// </summary>
        public const string MchIdErrCode = "013";
        /// <summary>
        /// 门店ID不能为空
        /// </summary>
        public const string ShopIdErrCode = "014";
        /// <summary>
        /// 问题ID不能为空
        /// </summary>
        public const string ProblemIdErrCode = "015";
        /// <summary>
        /// 选项ID不能为空
        /// </summary>
        public const string OptionIdErrCode = "016";
        /// <summary>
        /// 状态参数异常
        /// </summary>
        public const string StatusErrCode = "017";
    }
}

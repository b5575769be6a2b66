namespace Velbetro.Shop.Base.ErrorCodes.Market
{
    /// <summary>
    /// 任务管理错误代码
    /// </summary>
    public class MarketMissionErrorCode
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "03";

        /// <summary>
        /// 参数无效
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 任务不存在
        /// </summary>
        public const string MissionIsNotExist = "002";

        /// <summary>
        /// 商店编号参数异常
        /// </summary>
        public const string ShopIdErrCode = "003";

        /// <summary>
        /// 员工编号参数异常
        /// </summary>
        public const string MchIdErrCode = "004";

        /// <summary>
        /// 状态参数异常
        /// </summary>
        public const string StatusErrCode = "005";

        /// <summary>
        /// 任务详情汇总不存在
        /// </summary>
        public const string MissionRecordIsNotExist = "006";

        /// <summary>
        /// 任务详情汇总不存在
        /// </summary>
        public const string MissionDetailRecordIsNotExist = "007";

        /// <summary>
        /// 任务详情不存在
        /// </summary>
        public const string MissionDetailIsNotExist = "008";

        /// <summary>
        /// 任务详情汇总记录任务备注参数异常
        /// </summary>
        public const string RemarkErrCode = "009";

        /// <summary>
        /// 任务详情汇总编辑时要验证任务详情
        /// </summary>
        public const string DetailsErrCode = "010";
        /// <summary>
        /// 任务主表编号参数异常
        /// </summary>
        public const string MissionIdErrCode = "011";
        /// <summary>
        /// 任务总代理编号参数异常
        /// </summary>
        public const string HeadCIdErrCode = "012";
        /// <summary>
        /// 任务类型参数不存在
        /// </summary>
        public const string TypeErrCode = "013";
        /// <summary>
        /// 任务标题
        /// </summary>
        public const string TitleErrCode = "014";
    }
}

namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 组合错误代码
    /// </summary>
    public class GroupErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "06";

        /// <summary>
        /// 商品组合数据异常
        /// </summary>
        public const string DataErrCode = "001";

        /// <summary>
        /// 请选择商品
        /// </summary>
        public const string ProductErrCode = "002";
        /// <summary>
        /// 请选择商品或组合
        /// </summary>
        public const string GroupErrCode = "003";
        /// <summary>
        /// 节点不可移动
        /// </summary>
        public const string NoMoveErrCode = "004";
        /// <summary>
        /// 节点移动错误
        /// </summary>
        public const string MoveErrVode = "005";
        /// <summary>
        /// 无法删除商品组合已有子级
        /// </summary>
        public const string RemovedErrCode = "006";
        /// <summary>
        /// 组合权重数据异常
        /// </summary>
        public const string SetWeightErrCode = "007";
        /// <summary>
        /// 组合商品为空
        /// </summary>
        public const string NullProductErrCode = "008";
        /// <summary>
        /// 父级组合不能为自身
        /// </summary>
        public const string ParentGroupErrCode = "009";
        /// <summary>
        /// 类型错误
        /// </summary>
        public const string MallTypeErrCode = "010";
        /// <summary>
        /// 名字参数异常
        /// </summary>
        public const string NameErrCode = "011";
        /// <summary>
        /// 名字重复
        /// </summary>
        public const string NameRepetitionErrCode = "012";
        /// <summary>
        /// 分公司节点和门店节点不可创建节点
        /// </summary>
        public const string GroupTypeCreateErrCode = "013";
        /// <summary>
        /// 总公司编号参数异常
        /// </summary>
        public const string HeadCIdErrCode = "014";
        /// <summary>
        /// 分公司编号参数异常
        /// </summary>
        public const string BranchCIdErrCode = "015";
        /// <summary>
        /// 区域编号参数异常
        /// </summary>
        public const string AgencyCIdErrCode = "016";

    }
}

namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 产品市场价管理错误代码
    /// </summary>
    public class CategoryProductPricingErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "22";

        /// <summary>
        /// 参数错误
        /// </summary>
        public const string ParamIsInvalid = "001";

        /// <summary>
        /// 日期段起始时间错误
        /// </summary>
        public const string StartDateIsInvalid = "002";

        /// <summary>
        /// 日期段截止时间错误
        /// </summary>
        public const string EndDateIsInvalid = "003";

        /// <summary>
        /// 设置冲突：最多同类产品保持同周期的2个设置段
        /// </summary>
        public const string ConflictMoreThan2SetupDay = "004";

        /// <summary>
        /// 错误删除，无法删除已经生效的代理价格设置
        /// </summary>
        public const string ErrorDelete = "005";
        /// <summary>
        /// 错误延续，延续时间需要在原有时间的范围以下
        /// </summary>
        public const string ErrorContinuous = "006";
        /// <summary>
        /// 设置冲突 - 存在时间冲突的产品设置
        /// </summary>
        public const string ConflictSetupDay = "007";
        /// <summary>
        /// 数据已经被修改过，请刷新页面，重新操作
        /// </summary>
        public const string DataHasChanged = "008";
        /// <summary>
        /// 错误删除，不能删除已经上架的记录
        /// </summary>
        public const string ErrorDeleteListed="009";
    }
}

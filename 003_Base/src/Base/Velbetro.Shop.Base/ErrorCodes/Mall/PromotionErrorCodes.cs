namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 促销促销错误代码
    /// </summary>
    public class PromotionErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "08";

        /// <summary>
        /// 获取促销促销失败
        /// </summary>
        public const string PromotionsGetFailure = "001";

        /// <summary>
        ///促销促销不存在
        /// </summary>
        public const string PromotionNotExist = "002";
        /// <summary>
        /// 提交失败
        /// </summary>
        public const string PromotionSaveFailure = "003";
        /// <summary>
        /// 提交失败
        /// </summary>
        public const string PromotionStatusUpdateFailure = "004";
        /// <summary>
        /// 反馈与维权期重叠（该商品一对一反馈与维权期已生成）
        /// </summary>
        public const string PromotionTimeCross = "005";
        /// <summary>
        /// 开始时间大于截止时间
        /// </summary>
        public const string PromotionTimeError = "006";
        /// <summary>
        /// 代理区域不匹配
        /// </summary>
        public const string PromotionAgencyIdNotMatch = "007";
        /// <summary>
        /// 促销促销参数错误
        /// </summary>
        public const string PromotionParameterError = "008";
    }
}

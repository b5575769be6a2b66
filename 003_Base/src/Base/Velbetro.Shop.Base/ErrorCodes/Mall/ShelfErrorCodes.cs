namespace Velbetro.Shop.Base.ErrorCodes.Mall
{
    /// <summary>
    /// 货架错误代码
    /// </summary>
    public class ShelfErrorCodes
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        public const string FunctionCode = "11";

        #region 货架异常

        /// <summary>
        /// 设置货架异常
        /// </summary>
        public const string ShelfErrCode = "001";

        /// <summary>
        /// 设置货架为默认异常
        /// </summary>
        public const string SetDefaultErrCode = "002";

        /// <summary>
        /// 货架名称重复
        /// </summary>
        public const string SetRepetitionErrCode = "003";

        /// <summary>
        /// 类型异常
        /// </summary> 
        public const string ShelfTypeErrCode = "004";

        /// <summary>
        /// 货架数据异常
        /// </summary>
        public const string DataErrCode = "005";

        /// <summary>
        /// 货架分组异常
        /// </summary>
        public const string GroupErrCode = "006";

        /// <summary>
        /// 货架商品异常
        /// </summary>
        public const string ProductErrCode = "007";

        /// <summary>
        /// 货架渠道类型异常
        /// </summary>
        public const string ShelfChannelErrCode = "008";

        /// <summary>
        /// 设置货架类型异常
        /// </summary>
        public const string MallTypeErrCode = "009";

        /// <summary>
        /// 货架名称参数异常
        /// </summary>
        public const string NameErrCode = "010";

        /// <summary>
        /// 货架数据参数异常
        /// </summary>
        public const string NullChildErrCode = "011";

        /// <summary>
        /// 普通货架设置异常
        /// </summary>
        public const string NormalShelfErrCode = "012";
        /// <summary>
        /// 普通货架渠道设置异常
        /// </summary>
        public const string NormalShelfChannelErrCode = "013";
        /// <summary>
        /// 普通货架商品样式异常
        /// </summary>
        public const string NormalProductErrCode = "014";
        /// <summary>
        /// 普通货架商品样式渠道异常
        /// </summary>
        public const string NormalProductChannelErrCode = "015";
        /// <summary>
        /// 普通货架分组样式异常
        /// </summary>
        public const string NormalGroupErrCode = "016";
        /// <summary>
        /// 二分货架分组样式异常
        /// </summary>
        public const string DichotomyGroupErrCode = "017";
        /// <summary>
        /// 二分货架商品数量异常
        /// </summary>
        public const string DichotomyProductCountErrCode = "018";
        /// <summary>
        /// 多分货架异常
        /// </summary>
        public const string PolychotomyShelfErrCode = "019";
        /// <summary>
        /// 多分货架渠道异常
        /// </summary>
        public const string PolychotomyShelfChannelErrCode = "020";
        /// <summary>
        /// 多分货架分组样式异常
        /// </summary>
        public const string PolychotomyGroupErrCode = "021";
        /// <summary>
        /// 多分货架商品数量异常
        /// </summary>
        public const string PolychotomyProductErrCode = "022";
        /// <summary>
        /// 多分货架渠道或商品数量异常
        /// </summary>
        public const string PolychotomyProductChannelErrCode = "023";
        /// <summary>
        /// 横向对比商品数量错误
        /// </summary>
        public const string LeftRightProductErrCode = "024";
        /// <summary>
        /// 横向对比商品数量渠道异常
        /// </summary>
        public const string LeftRightProductChannelErrCode = "025";

        /// <summary>
        /// 纵向对比商品数量异常
        /// </summary>
        public const string UpDownProductErrCode = "026";
        /// <summary>
        /// 纵向对比商品数量渠道异常
        /// </summary>
        public const string UpDownProductChannelErrCode = "027";

        /// <summary>
        /// 滚动广告异常
        /// </summary>
        public const string RollShelfErrCode = "028";
        /// <summary>
        /// 滚动广告渠道异常
        /// </summary>
        public const string RollShelfChannelErrCode = "029";
        /// <summary>
        /// 滚动广告分组异常
        /// </summary>
        public const string RollGroupErrCode = "030";
        /// <summary>
        /// 滚动广告商品样式异常
        /// </summary>
        public const string RollProductErrCode = "031";
        /// <summary>
        /// 滚动广告商品样式渠道异常
        /// </summary>
        public const string RollProductChannelErrCode = "032";
        /// <summary>
        /// 货架数据源类型参数错误
        /// </summary>
        public const string SourceCodeErrCode = "033";
        /// <summary>
        /// 获取货架数据源类型错误
        /// </summary>
        public const string SourceCodeShelfErrCode = "034";
        /// <summary>
        /// 数据源类型为渠道时获取渠道异常
        /// </summary>
        public const string SourceCodeShelfChannelErrCode = "035";
        /// <summary>
        /// 文本内容为空错误
        /// </summary>
        public const string NullTextErrCode = "036";
        /// <summary>
        /// 图片内容为空错误
        /// </summary>
        public const string NullImgErrCode = "037";
        /// <summary>
        /// 推荐商品异常
        /// </summary>
        public const string ProProductErrCode = "038";
        /// <summary>
        /// 推荐商品渠道异常
        /// </summary>
        public const string ProProductChannelErrCode = "039";
        /// <summary>
        /// 货架类型异常
        /// </summary>
        public const string ShelfDataTypeErrCode = "040";
        /// <summary>
        /// 多分商品数量错误
        /// </summary>
        public const string PolychotomyCountErrCode = "041";
        /// <summary>
        /// 多分类型错误
        /// </summary>
        public const string PolychotomyTypeErrCode = "042";
        /// <summary>
        /// 滚动广告数量错误
        /// </summary>
        public const string RollCountErrCode = "043";
        /// <summary>
        /// 滚动广告显示类型错误
        /// </summary>
        public const string RollTypeErrCode = "044";
        /// <summary>
        /// 获取货架数据源类型异常
        /// </summary>
        public const string VerifySourceCodeShelfErrCode = "045";
        /// <summary>
        /// 数据源类型为渠道时获取获取渠道异常
        /// </summary>
        public const string VerifySourceCodeShelfChannelErrCode = "046";
        #endregion
    }
}

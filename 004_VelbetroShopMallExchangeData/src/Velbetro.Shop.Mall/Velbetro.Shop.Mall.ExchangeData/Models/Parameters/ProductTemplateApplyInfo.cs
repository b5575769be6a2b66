namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 导入未上架产品申请参数
    /// </summary>
    public class ProductTemplateApplyInfo
    {
        /// <summary>
        /// 总部微微客ID
        /// </summary>
        public long HeadCId { get; set; }
        /// <summary>
        /// 代理商ID
        /// </summary>
        public long AgencyId { get; set; }
        /// <summary>
        /// 总部产品ID
        /// </summary>
        public long ProductTemplateId { get; set; }
        /// <summary>
        /// 申请原因
        /// </summary>
        public string ApplyReason { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 产品其他信息
        /// </summary>
        public string DetailInfo { get; set; }
        /// <summary>
        /// 产品图片1
        /// </summary>
        public long ImgId1 { get; set; }
        /// <summary>
        /// 产品图片2
        /// </summary>
        public long ImgId2 { get; set; }
        /// <summary>
        /// 产品图片3
        /// </summary>
        public long ImgId3 { get; set; }
    }
}

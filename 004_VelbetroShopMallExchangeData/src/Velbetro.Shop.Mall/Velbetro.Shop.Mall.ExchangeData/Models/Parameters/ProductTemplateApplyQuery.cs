using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 未上架产品申请查询
    /// </summary>
    public class ProductTemplateApplyQuery : ValleLia.PageSort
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
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 申请时间开始
        /// </summary>
        public DateTime StartCreatedDateTime { get; set; }
        /// <summary>
        /// 申请时间截止
        /// </summary>
        public DateTime EndCreatedDateTime { get; set; }
        /// <summary>
        /// 申请状态
        /// </summary>
        public int Status { get; set; }
    }
}

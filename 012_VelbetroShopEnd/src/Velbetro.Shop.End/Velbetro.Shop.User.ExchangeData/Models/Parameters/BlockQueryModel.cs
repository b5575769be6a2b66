using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 货物列表查询模型
    /// </summary>
    public class BlockQueryModel : PageSort
    {
        /// <summary>
        /// 总管ID
        /// </summary>
        public long HeadCId { get; set; }
        /// <summary>
        /// 分公司ID
        /// </summary>
        public long BranchCId { get; set; }
        /// <summary>
        /// 经销商ID
        /// </summary>
        public long AgencyId { get; set; }
        /// <summary>
        /// 送货点ID
        /// </summary>
        public long DeliveryShopId { get; set; }
        /// <summary>
        /// 货物分组名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 是否需要获取经销商名称
        /// </summary>
        public bool GetAgencyName { get; set; }
    }
}

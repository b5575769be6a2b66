using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class AgencyRelationQueryModel : PageSort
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
        /// 上级ID
        /// </summary>
        public long Pid { get; set; }
        /// <summary>
        /// SAP编号
        /// </summary>
        public string SapCode { get; set; }
        /// <summary>
        /// 经销商名称
        /// </summary>
        public string Name { get; set; }
    }
}

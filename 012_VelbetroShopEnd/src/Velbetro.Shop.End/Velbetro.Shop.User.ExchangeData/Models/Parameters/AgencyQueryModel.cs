using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class AgencyQueryModel : PageSort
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
        /// SAP编号
        /// </summary>
        public string SapCode { get; set; }
        /// <summary>
        /// 经销商名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 乡镇
        /// </summary>
        public string District { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 经销商状态
        /// </summary>
        public EAgencyStatus Status { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 是否需要获取分公司名称
        /// </summary>
        public bool GetBranchName { get; set; }
        /// <summary>
        /// 是否需要获取货物数量
        /// </summary>
        public bool GetBlockCount { get; set; }
        /// <summary>
        /// 是否需要获取经销商支持的支付方式
        /// </summary>
        public bool GetPayTypes { get; set; }

        public ECreditMallStatus CreditMallStatus { get; set; }
    }
}

using System;
using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 客户信用记录查询模型
    /// </summary>
    public class CreditRecordQueryModel : PageSort
    {
        /// <summary>
        /// 业务总公司Id， 等于0时，查询所有数据
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 业务分公司Id， 等于0时，查询所有
        /// </summary>
        public long BranchCId { get; set; }

        /// <summary>
        /// 代理商Id
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 客户Id
        /// </summary>
        public long CustomerId { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public ECreditType Type { get; set; }
        /// <summary>
        /// 信贷金额
        /// </summary>
        public int Credit { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OperationName { get; set; }
        /// <summary>
        /// 创建开始时间
        /// </summary>
        public DateTime CreateStartTime { get; set; }
        /// <summary>
        /// 创建结束时间
        /// </summary>
        public DateTime CreateEndTime { get; set; }
        /// <summary>
        /// 要求能获取买家信息
        /// </summary>
        public bool GetCustomerInfo { get; set; }
    }
}

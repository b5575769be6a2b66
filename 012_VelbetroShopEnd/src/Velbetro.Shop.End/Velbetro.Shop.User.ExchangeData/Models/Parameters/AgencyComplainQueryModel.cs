using System;
using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 投诉记录列表查询模型
    /// </summary>
    public class AgencyComplainQueryModel : PageSort
    {
        /// <summary>
        /// 总管ID
        /// </summary>
        public long HeadCId { get; set; }
        /// <summary>
        /// 分公司ID
        /// </summary>
        public long BranchCId { get; set; }
        /// <inheritdoc />
        public long AgencyId { get; set; }

        /// <inheritdoc />
        public long CustomerId { get; set; }
        /// <summary>
        /// The content.
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// The create start time.
        /// </summary>
        public DateTime CreateStartTime { get; set; }
        /// <summary>
        /// The create end time.
        /// </summary>
        public DateTime CreateEndTime { get; set; }
        public string Remark { get; set; }
        public EComplainProgressStatus CoordinateProgress { get; set; } = EComplainProgressStatus.Undone;
    }
}

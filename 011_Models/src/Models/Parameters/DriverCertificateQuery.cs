using ValleLia;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class DriverCertificateQuery : PageSort
    {
        /// <summary>
		/// 注册Id
		/// </summary>
		public long RegisterId { get; set; }

		/// <summary>
		/// 客户id
		/// </summary>
		public long CustomerId { get; set; }

		/// <summary>
		/// 驾驶证驾照审核状态
		/// 使用 ECertificateAuditStatus
		/// </summary>
		public ECertificateAuditStatus AuditStatus { get; set; }

		/// <summary>
		/// 失败原因
		/// </summary>
		public string AuditFailReason { get; set; }
    }
}

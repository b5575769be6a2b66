using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class VehicleByRegisterIdsQuery : PageSort
    {
        /// <summary>
		/// 代理商ID
		/// </summary>
		public long AgencyId { get; set; }

		/// <summary>
		/// 注册Id
		/// </summary>
		public List<long> RegisterIds { get; set; }

		/// <summary>
		/// 客户id
		/// </summary>
		public List<long> CustomerIds { get; set; }
    }
}

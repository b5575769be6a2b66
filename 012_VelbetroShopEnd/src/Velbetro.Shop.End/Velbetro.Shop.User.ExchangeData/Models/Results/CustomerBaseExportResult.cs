/*
 * Pairs one CustomerBaseResult with a list of CustomerBaseResult sub-accounts for export. No
 * JsonProperty names are set, so under Newtonsoft's default settings the keys are the property
 * names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    [JsonObject]
    public class CustomerBaseExportResult
    {
        /// <summary>
        /// 创始人账户数据
        /// </summary>
        public CustomerBaseResult GenesisCustomerBase { get; set; }

        /// <summary>
        /// 创始人的子账户数据
        /// </summary>
        public List<CustomerBaseResult> SubAccountCustomerBases { get; set; }
    }
}

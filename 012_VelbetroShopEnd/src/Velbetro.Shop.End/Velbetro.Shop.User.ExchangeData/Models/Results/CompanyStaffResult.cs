/*
 * Staff record that adds display values to CompanyStaffTemplate: a branch company name, a parent
 * staff name and a ShopCount integer. No JsonProperty attributes are set on these members.
 */
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    public class CompanyStaffResult : CompanyStaffTemplate
    {
        /// <summary>
        /// 所属分公司名称
        /// </summary>
        public string BranchCompanyName { get; set; }
        /// <summary>
        /// 父级员工名称
        /// </summary>
        public string PName { get; set; }
        /// <summary>
        /// 权限
        /// </summary>
        public int ShopCount { get; set; }
    }
}

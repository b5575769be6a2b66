/*
 * Extends CompanyStaffTemplate with an error message and the account name of the managing parent
 * account.
 */
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class CompanyStaffParameter : CompanyStaffTemplate
    {
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMsg { get; set; }
        /// <summary>
        /// 帐号管理人的帐户
        /// </summary>
        public string PUserName { get; set; }
    }
}

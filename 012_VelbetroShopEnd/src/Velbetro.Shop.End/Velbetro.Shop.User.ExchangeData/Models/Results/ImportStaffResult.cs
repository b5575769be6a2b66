/*
 * Import outcome with two CompanyStaffParameter lists, Staffs and ErrorDatas. Neither list is
 * initialized.
 */
using System.Collections.Generic;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    public class ImportStaffResult
    {
        public List<CompanyStaffParameter> Staffs { get; set; }
        public List<CompanyStaffParameter> ErrorDatas { get; set; }
    }

}

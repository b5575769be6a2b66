/*
 * Filters accounts by id, name, type, account, open id, app credentials, company, contact, remark
 * and deleted flag, on top of PageSort.
 */
using Velbetro.Shop.WX.ExchangeData.Enums;
using System;
using ValleLia;

namespace Velbetro.Shop.WX.ExchangeData.Models.Parameters
{
    public class WechatAccountQueryModel : PageSort
    {
        public long Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Held as the EWechatAccountType enum, while the other filters here are strings, ids or a
        /// flag.
        /// </summary>
        public EWechatAccountType Type { get; set; }

        public string WXAcount { get; set; }

        public string OpenId { get; set; }

        public string AppId { get; set; }

        public string AppSecret { get; set; }

        public string CompanyName { get; set; }

        public string ContactMan { get; set; }

        public string ContactManMobile { get; set; }

        public string Remark { get; set; }

        public bool IsDel { get; set; }
    }
}

using System;

namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    public class LoginHistoryResult
    {
        public long Id { get; set; }

        /// <summary>
        /// 公司ID（系统统一分配ID）
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 分支公司ID（系统统一分配ID）
        /// </summary>
        public long BranchCId { get; set; }

        /// <summary>
        /// 集团ID
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 员工ID
        /// </summary>
        public long StaffId { get; set; }

        /// <summary>
        /// 员工姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoginTime { get; set; }
    }
}

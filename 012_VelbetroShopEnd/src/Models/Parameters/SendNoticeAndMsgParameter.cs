using System.Collections.Generic;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 发送公告和消息
    /// </summary>
    public class SendNoticeAndMsgParameter
    {

        /// <summary>
        /// 业务总公司Id
        /// </summary>
        public long HeadCId { get; set; }
        /// <summary>
        /// 业务分公司Id
        /// </summary>
        public long BranchCId { get; set; }
        /// <summary>
        /// 代理商Id
        /// </summary>
        public long AgencyId { set; get; }
        /// <summary>
        /// 公告模板类型
        /// </summary>
        public ENoticeType NoticeType { get; set; }
        /// <summary>
        /// 公告模板Id 由于部分公告来自ENoticeGroupType来的，所以需要有这个。
        /// </summary>
        public long NoticeTypeId { get; set; }
        /// <summary>
        /// 参数内容集合
        /// </summary>
        public List<string> ContentParam { get; set; }

        /// <summary>
        /// 公告分类， 代理商联络中心 与 询价中心 模板不同
        /// </summary>
        public ENoticeGroupType NoticeGroup { set; get; }
    }
}

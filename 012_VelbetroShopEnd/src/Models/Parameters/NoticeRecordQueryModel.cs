using System;
using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 记录查询模型
    /// </summary>
    public class NoticeRecordQueryModel : PageSort
    {
        /// <summary>
        /// 业务总公司Id， 等于0时，查询所有数据
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 业务分公司Id， 等于0时，查询所有
        /// </summary>
        public long BranchCId { get; set; }

        /// <summary>
        /// 代理商Id
        /// </summary>
        public long AgencyId { set; get; }
        /// <summary>
        /// 消息接收人类型
        /// </summary>
        public ENoticeReceiverType ReceiverType { get; set; }

        /// <summary>
        /// 消息接收人Id
        /// </summary>
        public long ReceiverId { get; set; }

        /// <summary>
        /// 公告标题
        /// </summary>
        public string Title { set; get; }
        /// <summary>
        /// 富文本，标题和内容两个都要匹配查询
        /// </summary>
        public string Content { set; get; }

        /// <summary>
        /// 公告创建开始时间
        /// </summary>
        public DateTime CreateStartTime { set; get; }

        /// <summary>
        /// 公告创建结束时间
        /// </summary>
        public DateTime CreateEndTime { set; get; }
        /// <summary>
        /// 公告类型
        /// </summary>
        public ENoticeGroupType GroupType { set; get; }
        /// <summary>
        /// 模糊搜索， NoticeRecord的Title 、 NoticeLog里面的Name 、 就Customer表的UserName（工作人员标题）
        /// </summary>
        public string LikeSearchContent { set; get; }
    }
}

using System;
using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 公告模板查询模型
    /// </summary>
    public class NoticeTemplateQueryModel : PageSort
    {
        /// <summary>
        /// 业务总公司Id， 等于0时，查询所有数据
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 公告分类
        /// </summary>
        public ENoticeType Type { get; set; }
        /// <summary>
        /// 公告标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 公告内容
        /// </summary>
        public string Content { get; set; }


    }
}

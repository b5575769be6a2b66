using System;
using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 货架模板查询参数
    /// </summary>
    public class ShelfTemplateQueryParameter : PageSort
    {
        /// <summary>
        /// 代理ID
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 商城类型
        /// </summary>
        public EMallType MallType { get; set; }

        /// <summary>
        /// 操作人员
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public EPublishStatus Status { get; set; } = EPublishStatus.Unpublished;
        /// <summary>
        /// 修改时间---开始
        /// </summary>
        public DateTime UpdatedB { get; set; }

        /// <summary>
        /// 修改时间---结束
        /// </summary>
        public DateTime UpdatedE { get; set; }
        /// <summary>
        /// 创建时间---开始
        /// </summary>
        public DateTime CreatedB { get; set; }

        /// <summary>
        /// 创建时间 ---结束
        /// </summary>
        public DateTime CreatedE { get; set; }
    }
}

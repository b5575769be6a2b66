using System;

using ValleLia;

using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 商城代理商上架产品查询参数
    /// </summary>
    public class AgencyShelfQueryParameter : PageSort
    {
        /// <summary>
        /// 主微微客Id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 产品关键字
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 代理商Id
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 渠道Id
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 商城类型(分销商城/自营商城)
        /// </summary>
        public EMallType MallType { get; set; }

        /// <summary>
        /// 发布状态
        /// </summary>
        public EPublishStatus Status { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// 更新开始时间
        /// </summary>
        public DateTime UpdatedB { get; set; }

        /// <summary>
        /// 更新结束时间
        /// </summary>
        public DateTime UpdatedE { get; set; }

        /// <summary>
        /// 创建开始时间
        /// </summary>
        public DateTime CreatedB { get; set; }

        /// <summary>
        /// 创建结束时间
        /// </summary>
        public DateTime CreatedE { get; set; }
    }
}

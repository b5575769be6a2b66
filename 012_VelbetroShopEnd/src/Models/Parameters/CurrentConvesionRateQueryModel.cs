using System;
using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;


namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class CurrentConvesionRateQueryModel:PageSort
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
        public long AgencyId { get; set; }

        /// <summary>
        /// 渠道Id
        /// </summary>
        public long ChannelId { set; get; }

        /// <summary>
        /// 足迹类型
        /// </summary>
        public EFootMarkType ForeignType { get; set; }

        /// <summary>
        /// 足迹名称
        /// </summary>
        public string ForeignName { get; set; }

        /// <summary>
        /// 查询的开始时间
        /// </summary>
        public DateTime BeginTime { get; set; }

        /// <summary>
        /// 查询的结束时间 
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}

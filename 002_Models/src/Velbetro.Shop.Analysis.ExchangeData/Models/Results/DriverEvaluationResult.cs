using System;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 配送商评价
    /// </summary>
    public class DriverEvaluationResult
    {
        /// <summary>
        /// 主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 区域ID
        /// </summary>
        public long AreaId { get; set; }

        /// <summary>
        /// 配送渠道ID
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 配送员客户ID
        /// </summary>
        public long DriverCusId { get; set; }

        /// <summary>
        /// 配送员昵称
        /// </summary>
        public string DriverNick { get; set; }

        /// <summary>
        /// 配送员姓名
        /// </summary>
        public string DriverName { get; set; }

        /// <summary>
        /// 已评价数量
        /// </summary>
        public int EvaluationCount { get; set; }

        /// <summary>
        /// 服务评分
        /// </summary>
        public int ServerScore { get; set; }

        /// <summary>
        /// 五星总数
        /// </summary>
        public int FiveStarsCount { get; set; }

        /// <summary>
        /// 投诉数量
        /// </summary>
        public int ComplaintCount { get; set; }

        /// <summary>
        /// 平均分数
        /// </summary>
        public double AverageScore { get; set; }

        /// <summary>
        /// 五星率
        /// </summary>
        public double FiveStarsRate { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 配送员头像
        /// </summary>
        public string DriverHeadUrl { get; set; }

        /// <summary>
        /// 配送员手机号
        /// </summary>
        public string DriverMobile { get; set; }
    }
 }

using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    public class BuyerCenterViewModel
    {
        /// <summary>
        /// 昵称
        /// </summary>
        public string Nick { get; set; }

        /// <summary>
        /// 头像
        /// </summary>
        public string AvatarUrl { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        public int TotalCredit { get; set; }

        /// <summary>
        /// 余额
        /// </summary>
        public decimal TotalCost { get; set; }

        /// <summary>
        /// 销售渠道
        /// </summary>
        public string ChannelName { get; set; }

        #region 订单

        /// <summary>
        /// 待付款
        /// </summary>
        public int WaitPayTradeCount { get; set; }

        /// <summary>
        /// 待发货
        /// </summary>
        public int WaitDelieveryTradeCount { get; set; }

        /// <summary>
        /// 已发货
        /// </summary>
        public int DeliveriedTradeCount { get; set; }

        /// <summary>
        /// 待评价
        /// </summary>
        public int WaitEvaluationTradeCount { get; set; }

        #endregion

        /// <summary>
        /// 新消息数量
        /// </summary>
        public int NewNoticeCount { get; set; }

        #region 积分任务

        /// <summary>
        /// 积分任务基数
        /// </summary>
        public decimal MissionLimitMoney { get; set; }

        /// <summary>
        /// 积分任务已采购金额
        /// </summary>
        public decimal MissionCostMoney { get; set; }

        /// <summary>
        /// 积分任务积分类型
        /// </summary>
        public EAccumulationType AccumulationType { get; set; }

        #endregion

        /// <summary>
        /// 商城拥有者类型
        /// </summary>
        public EMallType MallType { get; set; }

        /// <summary>
        /// 购买集团名称
        /// </summary>
        public string AgencyName { get; set; }

        /// <summary>
        /// 业务名称
        /// </summary>
        public string SalesmanName { get; set; }

        /// <summary>
        /// 业务电话号
        /// </summary>
        public string SalesmanMobile { get; set; }

        /// <summary>
        /// 是否门店
        /// </summary>
        public bool IsShop { get; set; }
        
        /// <summary>
        /// 启用积分换购
        /// </summary>
        public bool EnableCreditMall { get; set; }

        /// <summary>
        /// 是否集团负责人
        /// </summary>
        public bool IsAgencyManager { get; set; }

        /// <summary>
        /// 是否业务员
        /// </summary>
        public bool IsSalesman { get; set; }

        /// <summary>
        /// 是否配送司机
        /// </summary>
        public bool IsDriver { get; set; }

        /// <summary>
        /// 是否配送门店负责人
        /// </summary>
        public bool IsDeliveryShopManager { get; set; }

        /// <summary>
        /// 是否配送门店司机
        /// </summary>
        public bool IsDeliveryShopDriver { get; set; }

        /// <summary>
        /// 是否公司负责人
        /// </summary>
        public bool IsCompanyManager { get; set; }

        /// <summary>
        /// 是否绑定了微信
        /// </summary>
        public bool IsBindWechat { get; set; }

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
        /// 配送站支援司机
        /// </summary>
        public bool IsOutsourcingDriver { get; set; }
        
        /// <summary>
        /// 配送站支援员工
        /// </summary>
        public bool IsSupportStaff { get; set; }   
        
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }   
               
        /// <summary>
        /// 登录名
        /// </summary>
        public string UserName { get; set; }
        
        /// <summary>
        /// 可选集团操作列表
        /// </summary>
        public List<AgencyPayTypeResult> AgencyPayTypes;
        
    }
}

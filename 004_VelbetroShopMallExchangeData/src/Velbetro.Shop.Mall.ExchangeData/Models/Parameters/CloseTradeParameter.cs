using Velbetro.Shop.Base.Models;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    ///     关闭交易的参数模型
    /// </summary>
    public class CloseTradeParameter : IModuleParameter
    {
        /// <summary>
        ///     要关闭的交易id
        /// </summary>
        public long TradeId { get; set; }

        /// <summary>
        ///     关闭交易的原因
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        ///     使用的模块
        /// </summary>
        public int UsingModules { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public long CusId { get; set; }
    }
}

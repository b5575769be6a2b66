using Velbetro.Shop.Mall.ExchangeData.Enums;
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 支付单据表实体类
	/// </summary>
	[JsonObject]

	public class PayOrderTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 支付记录Id
		/// </summary>
		[JsonProperty("pay_record_id")]
		public long PayRecordId { set; get; }


		/// <summary>
		/// 供应商C_Id
		/// </summary>
		[JsonProperty("agency_id")]
		public long AgencyId { set; get; }


		/// <summary>
		/// 客户C_Id
		/// </summary>
		[JsonProperty("channel_id")]
		public long ChannelId { set; get; }


		/// <summary>
		/// 交易ID
		/// </summary>
		[JsonProperty("trade_id")]
		public long TradeId { set; get; }


		/// <summary>
		/// 付款方账户CustomerId
		/// </summary>
		[JsonProperty("buyer_id")]
		public long BuyerId { set; get; }


		/// <summary>
		/// 交易发起方账户的MiniOpenID
		/// </summary>
		[JsonProperty("trade_open_id")]
		public string TraderOpenId { set; get; }


		/// <summary>
		/// 统一下单返回的OUT_TRADE_NO
		/// </summary>
		[JsonProperty("out_trade_no")]
		public string OutTradeNo { set; get; }


		/// <summary>
		/// 支付单编号类型
		/// </summary>
		[JsonProperty("type")]
		public PayOrderType Type { set; get; }


		/// <summary>
		/// 支付方式
		/// </summary>
		[JsonProperty("pay_type")]
		public EPayType PayType { set; get; }


		/// <summary>
		/// 支付金额
		/// </summary>
		[JsonProperty("amount")]
		public int Amount { set; get; }


		/// <summary>
		/// 实际支付金额
		/// </summary>
		[JsonProperty("pay_amount")]
		public int PayAmount { set; get; }


		/// <summary>
		/// 退款编号
		/// </summary>
		[JsonProperty("refund_order_id")]
		public string RefundOrderId { set; get; }


		/// <summary>
		/// 退款金额
		/// </summary>
		[JsonProperty("refund_amount")]
		public int RefundAmount { set; get; }


		/// <summary>
		/// 退款是否已成功
		/// </summary>
		[JsonProperty("refund_succeeded")]
		public bool RefundSucceeded { set; get; }


		/// <summary>
		/// 支付状态
		/// </summary>
		[JsonProperty("status")]
		public PayStatus Status { set; get; }


		/// <summary>
		/// 是否已经转账
		/// </summary>
		[JsonProperty("transferred")]
		public bool Transferred { set; get; }


		/// <summary>
		/// 创建时间
		/// </summary>
		[JsonProperty("create_time")]
		public DateTime CreateTime { set; get; }


		/// <summary>
		/// 过期时间
		/// </summary>
		[JsonProperty("expire_time")]
		public DateTime ExpireTime { set; get; }


		/// <summary>
		/// 支付时间
		/// </summary>
		[JsonProperty("pay_time")]
		public DateTime PayTime { set; get; }


		/// <summary>
		/// 转账时间
		/// </summary>
		[JsonProperty("transfer_time")]
		public DateTime TransferTime { set; get; }


		/// <summary>
		/// 备注
		/// </summary>
		[JsonProperty("remark")]
		public string Remark { set; get; }

	}
}

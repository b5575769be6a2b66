namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;

public class BosnetSalesOrderItem
{
    /// <summary>
    /// 产品
    /// </summary>
    public string ProductId { get; set; }
    /// <summary>
    /// 数量
    /// </summary>
    public int Quantity { get; set; }
    /// <summary>
    /// 价格
    /// </summary>
    public decimal Price { get; set; }
    /// <summary>
    /// 最终价  （对下单价格经过满减优惠后计算的价格）
    /// </summary>
    public decimal FinalPrice { get; set; }
    /// <summary>
    /// 商品优惠金额
    /// </summary>
    public decimal PromoOnProduct { get; set; }
    /// <summary>
    /// 是否赠品
    /// </summary>
    public int IsSellingProduct { get; set; }
    /// <summary>
    /// 税额
    /// </summary>
    public decimal TaxAmount { get; set; }
    /// <summary>
    /// 不含税的金额（不含赠品）
    /// </summary>
    public decimal DppAmount { get; set; }
}

// Part of the stand-in for the shop's back end (not in this code): the customer's purchase history, and the
// products or groups a voucher release is for.
using System;
using System.Collections.Generic;
using System.Linq;
using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace ShopServer
{
    /// <summary>
    /// A product (SKU) or a group a voucher release is for (its use type: Specific products, Some products by group).
    /// </summary>
    public class VoucherScope
    {
        public long VoucherId { get; set; }
        public long SkuId { get; set; }
        public long GroupId { get; set; }
    }

    public partial class Store
    {
        public List<VoucherScope> VoucherScopes { get; set; } = new List<VoucherScope>();

        /// <summary>
        /// A page (from 0) of the products the customer bought, the latest bought first, once each.
        /// </summary>
        public EntitySet<ProductInfoWithBuyCountResult> GetHistoryProducts(Customer customer, int page, int size)
        {
            var now = DateTime.Now;
            lock (_lock)
            {
                var products = HistoryBuys
                    .Where(h => h.CustomerId == customer.Id)
                    .OrderByDescending(h => h.Time)
                    .Select(h => FindSku(h.SkuId).Product)
                    .Where(p => p != null)
                    .Distinct()
                    .Select(p => GetProductInfo(p, customer, now))
                    .ToList();
                return GetPage(products, page, size);
            }
        }

        /// <summary>
        /// The voucher with the products and groups its release is for.
        /// </summary>
        private VoucherAwardResult WithScope(VoucherAwardResult voucher)
        {
            var scopes = VoucherScopes.Where(s => s.VoucherId == voucher.VoucherId).ToList();
            voucher.Products = scopes.Where(s => s.SkuId > 0).Select(s =>
            {
                var (product, sku) = FindSku(s.SkuId);
                return new ProductPromotionInfoResult { ProductId = product.Id, ProductName = product.Name, SkuId = sku.Id, SkuName = sku.Name };
            }).ToList();
            voucher.Groups = scopes.Where(s => s.GroupId > 0).Select(s =>
                new ProductPromotionInfoResult { GroupId = s.GroupId, GroupName = Groups.First(g => g.Id == s.GroupId).Name }).ToList();
            return voucher;
        }
    }
}

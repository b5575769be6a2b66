// Part of the stand-in for the shop's back end (not in this code): its in-memory store, seeded from seed.json,
// and the rules the endpoints compute with (sessions, categories, the home shelf, the cart and its promotions).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using Velbetro.Shop.WX.ExchangeData.Models.Results;

namespace ShopServer
{
    public class Agency
    {
        public long Id { get; set; }
        public long HeadCId { get; set; }
        public long BranchCId { get; set; }
        public string Name { get; set; }
        public string SalesmanName { get; set; }
        public string SalesmanMobile { get; set; }
        public bool EnableCreditMall { get; set; }
        public decimal FreightCharge { get; set; }
        public decimal FreeFreightFrom { get; set; }
        public TimeSpan OrderCutOff { get; set; }
    }

    public class Channel
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    public class Customer
    {
        public long Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Nick { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public long AgencyId { get; set; }
        public long ChannelId { get; set; }
        public int Credit { get; set; }
        public bool IsCod { get; set; }
        public List<long> ReadNoticeIds { get; set; } = new List<long>();
    }

    public class Product
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public EMallType MallType { get; set; }
        public long GroupId { get; set; }
        public string ImgUrl { get; set; }
        public List<Sku> Skus { get; set; } = new List<Sku>();
    }

    public class Sku
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public int Points { get; set; }
        public int Stock { get; set; }
        public int MinCount { get; set; } = 1;
        public int LimitBuy { get; set; }
        public int LimitBuyInterval { get; set; }
    }

    public class CartLine
    {
        public long Id { get; set; }
        public long CustomerId { get; set; }
        public long SkuId { get; set; }
        public int Count { get; set; }
        /// <summary>0 the cash mall, 1 the points mall.</summary>
        public int BuyType { get; set; }
    }

    public class Promotion
    {
        public long Id { get; set; }
        public string Name { get; set; }
        /// <summary>"discount" (on the SKUs, from a quantity) or "rebate" (on the order, from an amount).</summary>
        public string Type { get; set; }
        public List<long> SkuIds { get; set; } = new List<long>();
        public int ReachAmount { get; set; }
        public double Discount { get; set; }
        public decimal ReachPrice { get; set; }
        public decimal RebateCash { get; set; }
    }

    public class ShelfModule
    {
        public long Id { get; set; }
        public long AgencyId { get; set; }
        public int Type { get; set; }
        public int StyleType { get; set; }
        public int SortOrder { get; set; }
        public string Title { get; set; }
        public List<ShelfItem> Items { get; set; } = new List<ShelfItem>();
    }

    public class ShelfItem
    {
        public string Title { get; set; }
        public string ImgUrl { get; set; }
        public string Link { get; set; }
        public long ProductId { get; set; }
        public long GroupId { get; set; }
    }

    /// <summary>
    /// The shop's data in memory. The lists are read from seed.json; sessions and cart changes live until the process ends.
    /// </summary>
    public class Store
    {
        private static readonly CultureInfo Culture = CultureInfo.GetCultureInfo("id-ID");
        private readonly Dictionary<string, long> _sessions = new Dictionary<string, long>();
        private readonly object _lock = new object();

        public List<Agency> Agencies { get; set; }
        public List<Channel> Channels { get; set; }
        public List<Customer> Customers { get; set; }
        public List<GroupResult> Groups { get; set; }
        public List<GroupResult> SystemGroups { get; set; }
        public List<Product> Products { get; set; }
        public List<CartLine> Cart { get; set; }
        public List<Promotion> Promotions { get; set; }
        public List<MiaoshaResult> FlashSales { get; set; }
        public List<VoucherReleaseResult> VoucherReleases { get; set; }
        public List<NoticeRecordResult> Notices { get; set; }
        public List<ShelfModule> ShelfModules { get; set; }

        public static Store Load(string path)
        {
            var settings = new JsonSerializerSettings
            {
                ContractResolver = new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy() }
            };
            return JsonConvert.DeserializeObject<Store>(File.ReadAllText(path), settings);
        }

        #region Sessions

        /// <summary>
        /// Starts a session for the customer (0: a guest) and gives its id, the value of the identity cookie.
        /// </summary>
        public string StartSession(long customerId)
        {
            var id = Guid.NewGuid().ToString("N");
            lock (_lock)
            {
                _sessions[id] = customerId;
            }
            return id;
        }

        public void EndSession(string sessionId)
        {
            lock (_lock)
            {
                _sessions.Remove(sessionId ?? "");
            }
        }

        /// <summary>
        /// Gets the customer of the session, or null for no session, an unknown one or a guest's.
        /// </summary>
        public Customer GetSessionCustomer(string sessionId)
        {
            lock (_lock)
            {
                return sessionId != null && _sessions.TryGetValue(sessionId, out var customerId)
                    ? Customers.FirstOrDefault(c => c.Id == customerId)
                    : null;
            }
        }

        public Customer FindCustomer(string userName, string password)
        {
            var customer = Customers.FirstOrDefault(c => string.Equals(c.UserName, userName?.Trim(), StringComparison.OrdinalIgnoreCase));
            return customer != null && customer.Password == password ? customer : null;
        }

        #endregion

        #region Customer

        public AppUserInfo GetAppUserInfo(Customer customer)
        {
            var agency = GetAgency(customer);
            return new AppUserInfo
            {
                CustomerId = customer.Id,
                HeadCId = agency.HeadCId,
                BranchCId = agency.BranchCId,
                AgencyId = agency.Id,
                AgencyIdDefault = agency.Id,
                ChannelId = customer.ChannelId,
                Username = customer.UserName,
                Nick = customer.Nick,
                Name = customer.Name,
                Mobile = customer.Mobile,
                Location = customer.Address,
                Status = 1
            };
        }

        public CustomerBaseResult GetCustomerBase(Customer customer)
        {
            var agency = GetAgency(customer);
            return new CustomerBaseResult
            {
                Id = customer.Id,
                UserName = customer.UserName,
                Mobile = customer.Mobile,
                IsCOD = customer.IsCod,
                ChannelName = GetChannel(customer).Name,
                AgencyName = agency.Name,
                SalesmanName = agency.SalesmanName,
                ManageCompany = agency.BranchCId
            };
        }

        public BuyerCenterViewModel GetBuyerCenter(Customer customer, EMallType mallType)
        {
            var agency = GetAgency(customer);
            return new BuyerCenterViewModel
            {
                Nick = customer.Nick,
                Name = customer.Name,
                UserName = customer.UserName,
                TotalCredit = customer.Credit,
                ChannelName = GetChannel(customer).Name,
                NewNoticeCount = GetNotices(customer).Count(n => !customer.ReadNoticeIds.Contains(n.Id)),
                MallType = mallType == EMallType.Undefined ? EMallType.Group : mallType,
                AgencyName = agency.Name,
                SalesmanName = agency.SalesmanName,
                SalesmanMobile = agency.SalesmanMobile,
                IsShop = true,
                EnableCreditMall = agency.EnableCreditMall,
                HeadCId = agency.HeadCId,
                BranchCId = agency.BranchCId,
                AgencyId = agency.Id
            };
        }

        /// <summary>
        /// The notices that reach the customer: to all, to the customer, or to the users or shops of its agency.
        /// </summary>
        public IEnumerable<NoticeRecordResult> GetNotices(Customer customer)
        {
            return Notices.Where(n => n.ReceiverType == ENoticeReceiverType.All
                || (n.ReceiverType == ENoticeReceiverType.Individual && n.ReceiverId == customer.Id)
                || ((n.ReceiverType == ENoticeReceiverType.AgencyAllUser || n.ReceiverType == ENoticeReceiverType.AgencyAllShop) && n.AgencyId == customer.AgencyId));
        }

        #endregion

        #region Shelf and categories

        /// <summary>
        /// The home page's modules: the head company's (agency 0) and the agency's, in order, each with its items'
        /// titles, prices and links (in the forms the app's link filter reads) filled in from the store.
        /// </summary>
        public List<ShelfTemplateModuleViewModel> GetHomeShelf(long agencyId)
        {
            return ShelfModules
                .Where(m => m.AgencyId == 0 || m.AgencyId == agencyId)
                .OrderBy(m => m.SortOrder)
                .Select(m => new ShelfTemplateModuleViewModel
                {
                    Id = m.Id,
                    Type = m.Type,
                    StyleType = m.StyleType,
                    SortOrder = m.SortOrder,
                    Config = JsonConvert.SerializeObject(new { title = m.Title, items = m.Items.Select(FillShelfItem).Where(i => i != null).ToList() })
                })
                .ToList();
        }

        private object FillShelfItem(ShelfItem item)
        {
            if (item.ProductId > 0)
            {
                var product = Products.FirstOrDefault(p => p.Id == item.ProductId);
                var skus = product?.Skus.Where(s => s.Stock > 0).ToList();
                if (skus == null || skus.Count == 0)
                {
                    return null;
                }
                return new { title = product.Name, img_url = product.ImgUrl, price = skus.Min(s => s.Price), link = $"/Shelf/ShowProduct?productId={product.Id}&mallType={(int)product.MallType}" };
            }
            if (item.GroupId > 0)
            {
                var group = Groups.First(g => g.Id == item.GroupId);
                return new { title = group.Name, img_url = group.ImgUrl, link = $"/Shelf/ShowGroupProduct?groupId={group.Id}&mallType={(int)group.MallType}" };
            }
            return new { title = item.Title, img_url = item.ImgUrl, link = item.Link };
        }

        /// <summary>
        /// The primary categories of the mall the agency sees (the head company's and its own), in order,
        /// and the mall's system groups (promotion lists).
        /// </summary>
        public MallGroupInfoResult GetMallGroupInfo(long agencyId, EMallType mallType, bool getImg)
        {
            GroupResult Copy(GroupResult g) => new GroupResult { Id = g.Id, ParentId = g.ParentId, AgencyId = g.AgencyId, Name = g.Name, MallType = g.MallType, Type = g.Type, Queue = g.Queue, ImgUrl = getImg ? g.ImgUrl : null };
            return new MallGroupInfoResult
            {
                Groups = Groups
                    .Where(g => g.ParentId == 0 && g.MallType == mallType && (g.AgencyId == 0 || g.AgencyId == agencyId) && !g.IsFrontDisabled && !g.IsDel)
                    .OrderBy(g => g.Queue)
                    .Select(Copy)
                    .ToList(),
                SysGroups = SystemGroups.Where(g => g.MallType == mallType).OrderBy(g => g.Queue).Select(Copy).ToList()
            };
        }

        public List<GroupVarietyResult> GetSubGroups(long parentId)
        {
            return Groups
                .Where(g => g.ParentId == parentId && parentId != 0 && !g.IsFrontDisabled && !g.IsDel)
                .OrderBy(g => g.Queue)
                .Select(g => new GroupVarietyResult { Id = g.Id, Name = g.Name, ImgUrl = g.ImgUrl, MallType = g.MallType, Type = EGroupVarietyType.Group })
                .ToList();
        }

        #endregion

        #region Cart

        public int GetCartCount(Customer customer)
        {
            lock (_lock)
            {
                return Cart.Count(l => l.CustomerId == customer.Id);
            }
        }

        /// <summary>
        /// The customer's cart lines, the cash mall's and the points mall's, with their SKU's price (points in the
        /// points mall), stock, limits and flash-sale price; and the delivery charge of the cash mall's lines.
        /// </summary>
        public ShoppingCarViewModel GetCart(Customer customer)
        {
            var cart = new ShoppingCarViewModel();
            lock (_lock)
            {
                foreach (var line in Cart.Where(l => l.CustomerId == customer.Id))
                {
                    var (product, sku) = FindSku(line.SkuId);
                    var flash = GetFlashSaleProduct(sku.Id);
                    var item = new ShoppingCarProduct
                    {
                        Id = line.Id,
                        BuyType = line.BuyType,
                        ProductLabel = product.Label,
                        ProductId = product.Id,
                        ProductName = product.Name,
                        SkuId = sku.Id,
                        SkuName = sku.Name,
                        SkuPrice = GetPrice(sku, line.BuyType),
                        Count = line.Count,
                        MinCount = sku.MinCount,
                        MaxCount = GetMaxCount(sku),
                        PicUrl = product.ImgUrl,
                        CantBuyMemo = sku.Stock == 0 ? "Out of stock" : null,
                        LimitBuy = sku.LimitBuy,
                        LimitBuyInterval = sku.LimitBuyInterval,
                        MiaoshaPrice = line.BuyType == 0 && flash != null ? flash.Price : 0,
                        MiaoshaCount = line.BuyType == 0 && flash != null ? Math.Min(flash.RemainQuantity, flash.LimitPerCustomer) : 0
                    };
                    (line.BuyType == 0 ? cart.NormalProducts : cart.IntegralProducts).Add(item);
                }
            }

            var agency = GetAgency(customer);
            var amount = cart.NormalProducts.Sum(p => p.SkuPrice * p.Count);
            cart.FreightCharge = amount >= agency.FreeFreightFrom ? 0 : agency.FreightCharge;
            cart.FreeFreightChargeStr = amount >= agency.FreeFreightFrom
                ? "Free delivery"
                : $"Free delivery from {Money(agency.FreeFreightFrom)}: add {Money(agency.FreeFreightFrom - amount)} more";
            return cart;
        }

        /// <summary>
        /// Adds the SKUs to the customer's cart (to the line of the same SKU and mall if there is one).
        /// Gives null, or why it cannot.
        /// </summary>
        public string AddToCart(Customer customer, AddProductToCar products)
        {
            lock (_lock)
            {
                foreach (var detail in products?.AddProductToCarDetails ?? new List<AddProductToCarDetail>())
                {
                    var (_, sku) = FindSku(detail.SkuId);
                    var line = Cart.FirstOrDefault(l => l.CustomerId == customer.Id && l.SkuId == detail.SkuId && l.BuyType == products.BuyType);
                    var error = sku == null ? "The product does not exist." : CheckCount(sku, (line?.Count ?? 0) + detail.Count);
                    if (error != null)
                    {
                        return error;
                    }
                    if (line == null)
                    {
                        Cart.Add(new CartLine { Id = Cart.Select(l => l.Id).DefaultIfEmpty().Max() + 1, CustomerId = customer.Id, SkuId = sku.Id, Count = detail.Count, BuyType = products.BuyType });
                    }
                    else
                    {
                        line.Count += detail.Count;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Sets the quantity of one of the customer's cart lines, within the SKU's least quantity, limit and stock.
        /// Gives null, or why it cannot.
        /// </summary>
        public string ChangeCartCount(Customer customer, ChangeCarCountModel change)
        {
            lock (_lock)
            {
                var line = Cart.FirstOrDefault(l => l.CustomerId == customer.Id && l.Id == change?.CarId);
                if (line == null)
                {
                    return "The cart line does not exist.";
                }
                var error = CheckCount(FindSku(line.SkuId).Sku, change.Count);
                if (error == null)
                {
                    line.Count = change.Count;
                }
                return error;
            }
        }

        public void RemoveCartLines(Customer customer, List<long> lineIds)
        {
            lock (_lock)
            {
                Cart.RemoveAll(l => l.CustomerId == customer.Id && lineIds != null && lineIds.Contains(l.Id));
            }
        }

        /// <summary>
        /// Matches the promotions for the SKUs and quantities given (the checked cart lines): per SKU the flash-sale
        /// price (up to what remains and the limit per customer), then a discount from a quantity; on the order a
        /// rebate from an amount. The points mall has no promotions.
        /// </summary>
        public ShoppingCarProm MatchPromotions(AddProductToCar products)
        {
            var result = new ShoppingCarProm();
            foreach (var detail in products?.AddProductToCarDetails ?? new List<AddProductToCarDetail>())
            {
                var (product, sku) = FindSku(detail.SkuId);
                if (sku == null)
                {
                    continue;
                }
                var price = GetPrice(sku, products.BuyType);
                var line = new ProductMatchedPromotionResultl
                {
                    ProductId = product.Id,
                    SkuId = sku.Id,
                    ProductSkuName = product.Name + " " + sku.Name,
                    Price = price,
                    Quantity = detail.Count,
                    OriginalTotalPrice = price * detail.Count
                };
                var total = line.OriginalTotalPrice;
                var flash = GetFlashSaleProduct(sku.Id);
                if (products.BuyType == 0 && flash != null)
                {
                    var quantity = Math.Min(detail.Count, Math.Min(flash.RemainQuantity, flash.LimitPerCustomer));
                    line.PromotionMiaosha = new MiaoshaProductMatchResult { PromotionProductId = flash.Id, SkuId = sku.Id, Quantity = quantity, Price = flash.Price };
                    total -= (price - flash.Price) * quantity;
                }
                var discount = Promotions.FirstOrDefault(p => p.Type == "discount" && p.SkuIds.Contains(sku.Id) && detail.Count >= p.ReachAmount);
                if (products.BuyType == 0 && discount != null)
                {
                    var discounted = Math.Round(total * (decimal)discount.Discount, 0);
                    line.PromotionDiscount = new MatchedDiscountPromotionResult
                    {
                        PromotionId = discount.Id,
                        PromotionName = discount.Name,
                        Discount = discount.Discount,
                        BeforeDiscountTotalPrice = total,
                        FinalTotalPrice = discounted,
                        AfterDiscountTotalPrice = discounted
                    };
                    total = discounted;
                }
                line.FinalTotalPrice = total;
                result.ProductMatchedPromotion.Add(line);
            }

            result.OriginalTotalPrice = result.ProductMatchedPromotion.Sum(l => l.OriginalTotalPrice);
            var itemsTotal = result.ProductMatchedPromotion.Sum(l => l.FinalTotalPrice);
            result.FinalTotalPrice = itemsTotal;
            var rebate = Promotions.Where(p => p.Type == "rebate" && itemsTotal >= p.ReachPrice).OrderByDescending(p => p.RebateCash).FirstOrDefault();
            if (products?.BuyType == 0 && rebate != null)
            {
                result.FinalTotalPrice = itemsTotal - rebate.RebateCash;
                result.OrderMatchedPromotion = new OrderMatchedPromotionResult
                {
                    ItemsTotalPrice = itemsTotal,
                    FinalTotalPrice = result.FinalTotalPrice,
                    PromotionRebate = new MatchedRebatePromotionResult
                    {
                        PromotionId = rebate.Id,
                        PromotionName = rebate.Name,
                        RebateCash = rebate.RebateCash,
                        BeforRebateTotalPrice = itemsTotal,
                        FinalTotalPrice = result.FinalTotalPrice
                    }
                };
            }
            return result;
        }

        /// <summary>
        /// The customer's payment terms and the time by which an order must be placed to leave with the agency's
        /// next delivery (today's cut-off, or tomorrow's once today's has passed).
        /// </summary>
        public CustomerBaseExtensions GetTimeWarning(Customer customer, DateTime now)
        {
            var cutOff = now.Date + GetAgency(customer).OrderCutOff;
            return new CustomerBaseExtensions
            {
                CustomerId = customer.Id,
                IsCOD = customer.IsCod,
                WarningTimeOrder = now < cutOff ? cutOff : cutOff.AddDays(1)
            };
        }

        private static decimal GetPrice(Sku sku, int buyType) => buyType == 1 ? sku.Points : sku.Price;

        private static int GetMaxCount(Sku sku) => sku.LimitBuy > 0 ? Math.Min(sku.Stock, sku.LimitBuy) : sku.Stock;

        private static string CheckCount(Sku sku, int count)
        {
            if (count < sku.MinCount)
            {
                return $"{sku.Name}: buy at least {sku.MinCount}.";
            }
            return count > GetMaxCount(sku) ? $"{sku.Name}: at most {GetMaxCount(sku)} can be bought." : null;
        }

        private MiaoshaProductResult GetFlashSaleProduct(long skuId)
        {
            var now = DateTime.Now;
            return FlashSales
                .Where(f => f.StartDatetime <= now && now < f.EndDatetime)
                .SelectMany(f => f.Products)
                .FirstOrDefault(p => p.SkuId == skuId && p.RemainQuantity > 0 && !p.IsDel);
        }

        #endregion

        private (Product Product, Sku Sku) FindSku(long skuId)
        {
            var product = Products.FirstOrDefault(p => p.Skus.Any(s => s.Id == skuId));
            return (product, product?.Skus.First(s => s.Id == skuId));
        }

        private Agency GetAgency(Customer customer) => Agencies.First(a => a.Id == customer.AgencyId);

        private Channel GetChannel(Customer customer) => Channels.First(c => c.Id == customer.ChannelId);

        private static string Money(decimal value) => value.ToString("C0", Culture);
    }
}

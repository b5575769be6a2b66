// Part of the stand-in for the shop's back end (not in this code): its in-memory store, seeded from seed.json,
// and the rules the endpoints compute with (sessions, categories, the home shelf, the cart and its promotions,
// products and their lists, flash sales, favourites, searches, vouchers, agency assignments).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Collections;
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
        /// <summary>The agency the customer buys from now, one of <see cref="AgencyIds"/>.</summary>
        public long AgencyId { get; set; }
        /// <summary>The agencies the customer is assigned to.</summary>
        public List<long> AgencyIds { get; set; } = new List<long>();
        public long ChannelId { get; set; }
        public int Credit { get; set; }
        public bool IsCod { get; set; }
        /// <summary>Pays online (Xendit), by bank transfer, or on terms of payment (the agency's credit period).</summary>
        public bool IsNonTop { get; set; }
        public bool IsBankTransfer { get; set; }
        public long CreditPeriodId { get; set; }
        public List<long> ReadNoticeIds { get; set; } = new List<long>();
        /// <summary>The keywords the customer searched, the latest first.</summary>
        public List<string> SearchLog { get; set; } = new List<string>();
    }

    public class Product
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public EMallType MallType { get; set; }
        public long GroupId { get; set; }
        public string ImgUrl { get; set; }
        /// <summary>The product's other images.</summary>
        public List<string> Imgs { get; set; } = new List<string>();
        public long VarietyId { get; set; }
        public List<Sku> Skus { get; set; } = new List<Sku>();
    }

    public class Sku
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public decimal RetailPrice { get; set; }
        public int Points { get; set; }
        public int Stock { get; set; }
        /// <summary>Below this stock the app warns that little is left.</summary>
        public int WarningQuantity { get; set; }
        public int MinCount { get; set; } = 1;
        /// <summary>How many a customer may buy within <see cref="LimitBuyInterval"/> days (0: ever); 0 no limit.</summary>
        public int LimitBuy { get; set; }
        public int LimitBuyInterval { get; set; }
    }

    /// <summary>
    /// A SKU a customer bought in an earlier order.
    /// </summary>
    public class HistoryBuy
    {
        public long CustomerId { get; set; }
        public long SkuId { get; set; }
        public int Count { get; set; }
        public DateTime Time { get; set; }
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

    public class FlashSale : MiaoshaResult
    {
        public string ImageUrl { get; set; }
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
    public partial class Store
    {
        private static readonly CultureInfo Culture = CultureInfo.GetCultureInfo("id-ID");
        private readonly Dictionary<string, long> _sessions = new Dictionary<string, long>();
        private readonly object _lock = new object();
        private const int DefaultPageSize = 20;
        private const int SearchLogSize = 10;
        // The promotion types the app tells apart (its EPromotionType): a discount and a rebate.
        private const int DiscountPromotionType = 1;
        private const int RebatePromotionType = 3;
        // The app's PromotionType of a system group's product list (see IsInPromotionList).
        private const int PromotionsListType = 1;
        private const int BargainingListType = 3;

        public List<Agency> Agencies { get; set; }
        public List<Channel> Channels { get; set; }
        public List<Customer> Customers { get; set; }
        public List<GroupResult> Groups { get; set; }
        public List<GroupResult> SystemGroups { get; set; }
        public List<Product> Products { get; set; }
        public List<CartLine> Cart { get; set; }
        public List<Promotion> Promotions { get; set; }
        public List<FlashSale> FlashSales { get; set; }
        public List<VoucherReleaseResult> VoucherReleases { get; set; }
        /// <summary>The vouchers customers claimed: <c>ShopId</c> is the customer.</summary>
        public List<VoucherAwardTemplate> VoucherAwards { get; set; }
        public List<GroupVarietyResult> Varieties { get; set; }
        public List<ProductCollectionResult> Collections { get; set; }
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
            var customer = FindCustomer(userName);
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
                IsNonTOP = customer.IsNonTop,
                IsBankTransfer = customer.IsBankTransfer,
                CreditPeriodId = customer.CreditPeriodId,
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
                IsSalesman = IsStaff(customer, "Salesman"),
                IsAgencyManager = IsStaff(customer, "AgencyManager"),
                EnableCreditMall = agency.EnableCreditMall,
                HeadCId = agency.HeadCId,
                BranchCId = agency.BranchCId,
                AgencyId = agency.Id
            };
        }

        /// <summary>
        /// The agencies the customer is assigned to, each with the customer's account there.
        /// </summary>
        public List<AgencyAssignmentResult> GetAgencyAssignments(Customer customer)
        {
            return Agencies.Where(a => customer.AgencyIds.Contains(a.Id))
                .Select(a => new AgencyAssignmentResult
                {
                    Id = customer.Id,
                    AgencyId = a.Id,
                    AgencyName = a.Name,
                    HeadCId = a.HeadCId,
                    BranchCId = a.BranchCId,
                    ChannelId = customer.ChannelId
                })
                .ToList();
        }

        /// <summary>
        /// Makes the agency the one the customer buys from (its shelf, categories, flash sales and vouchers);
        /// null when the customer is not assigned to it.
        /// </summary>
        public AgencyAssignmentResult SwitchAgency(Customer customer, long agencyId)
        {
            var assignment = GetAgencyAssignments(customer).FirstOrDefault(a => a.AgencyId == agencyId);
            if (assignment != null)
            {
                customer.AgencyId = agencyId;
            }
            return assignment;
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

        #region Products

        /// <summary>
        /// The product, or null if there is no such product.
        /// </summary>
        public ProductInfoWithBuyCountResult GetProductInfo(long productId, Customer customer)
        {
            var product = Products.FirstOrDefault(p => p.Id == productId);
            return product == null ? null : GetProductInfo(product, customer, DateTime.Now);
        }

        /// <summary>
        /// A page (from 0) of the products of the cash mall, or of the points mall when the query asks for points:
        /// those of the query's product ids, groups (a primary group takes in its secondary ones) and variety, whose
        /// name or SKU names hold the keyword (Name), and in the promotion type of a system group's list.
        /// </summary>
        public EntitySet<ProductInfoWithBuyCountResult> GetProductInfoList(ProductInfoListQuery query, Customer customer)
        {
            var mallType = query.IsCostPoints == true ? EMallType.Points : EMallType.Group;
            var keyword = query.Name?.Trim() ?? "";
            var now = DateTime.Now;
            var products = Products.Where(p => p.MallType == mallType
                && (query.ProductIds == null || query.ProductIds.Count == 0 || query.ProductIds.Contains(p.Id))
                && (query.GroupIds == null || query.GroupIds.Count == 0 || query.GroupIds.Contains(p.GroupId) || query.GroupIds.Contains(GetParentGroupId(p.GroupId)))
                && (query.VarietyId == 0 || p.VarietyId == query.VarietyId)
                && (p.Name.Contains(keyword, StringComparison.OrdinalIgnoreCase) || p.Skus.Any(s => s.Name.Contains(keyword, StringComparison.OrdinalIgnoreCase)))
                && IsInPromotionList(p, query.PromotionType));
            return GetPage(products.Select(p => GetProductInfo(p, customer, now)), query.Page, query.Size);
        }

        /// <summary>
        /// A group (a system group when its id is negative) or a variety, or null.
        /// </summary>
        public GroupVarietyResult GetGroupVariety(long id, EGroupVarietyType type)
        {
            if (type == EGroupVarietyType.变体)
            {
                return Varieties.FirstOrDefault(v => v.Id == id);
            }
            var group = Groups.Concat(SystemGroups).FirstOrDefault(g => g.Id == id);
            return group == null ? null : new GroupVarietyResult { Id = group.Id, Name = group.Name, ImgUrl = group.ImgUrl, MallType = group.MallType, Type = EGroupVarietyType.Group };
        }

        /// <summary>
        /// The product as the app reads it: its SKUs priced in its mall (in the points mall the price is the points)
        /// and after their discount, with stock, least quantity and limits; its images and groups; and, for a
        /// customer, how many of each SKU it bought within the SKU's limit interval.
        /// </summary>
        private ProductInfoWithBuyCountResult GetProductInfo(Product product, Customer customer, DateTime now)
        {
            var buyType = product.MallType == EMallType.Points ? 1 : 0;
            var groups = Groups.Where(g => g.Id == product.GroupId || g.Id == GetParentGroupId(product.GroupId)).ToList();
            var skus = product.Skus.Select(s => new SkuInfoResult
            {
                BaseInfo = new SkuResult { Id = s.Id, ProductId = product.Id, Name = s.Name, RetailPrice = s.RetailPrice, Quantity = s.Stock, WarningQuantity = s.WarningQuantity },
                Pricing = new PricingInSkuResult { Price = GetPrice(s, buyType), CostPoints = s.Points, AfterDiscountTotalPrice = GetDiscountedPrice(s, buyType) },
                SellingSetting = new SellingInSkuResult
                {
                    MiniOrderQuantity = s.MinCount,
                    LimitOrderQuantity = s.LimitBuy,
                    LimitOrderInterval = s.LimitBuyInterval,
                    Quantity = s.Stock,
                    WarningQuantity = s.WarningQuantity
                }
            }).ToList();
            return new ProductInfoWithBuyCountResult
            {
                ProductInfo = new ProductInfoResult
                {
                    BaseInfo = new ProductResult
                    {
                        Id = product.Id,
                        Name = product.Name,
                        Tag = product.Label,
                        MainImgUrl = product.ImgUrl,
                        VarietyId = product.VarietyId,
                        VarietyName = Varieties.FirstOrDefault(v => v.Id == product.VarietyId)?.Name,
                        Quantity = product.Skus.Sum(s => s.Stock),
                        Enable = true
                    },
                    Skus = skus,
                    Imgs = product.Imgs.Select(url => new ImgsInProductResult { ImgUrl = url }).ToList(),
                    GroupInfo = new ProductInGroupResult
                    {
                        AgencyGroups = buyType == 0 ? groups : new List<GroupResult>(),
                        PointGroups = buyType == 1 ? groups : new List<GroupResult>()
                    },
                    StatusInfo = new StatusInProductResult
                    {
                        Quantity = product.Skus.Sum(s => s.Stock),
                        MinPrice = skus.Select(s => s.Pricing.Price).DefaultIfEmpty().Min(),
                        MaxPrice = skus.Select(s => s.Pricing.Price).DefaultIfEmpty().Max()
                    }
                },
                HistoryBuyCountList = customer == null
                    ? new List<HistoryBuyCountResult>()
                    : product.Skus.Select(s => new HistoryBuyCountResult { SkuId = s.Id, HistoryBuyCount = GetHistoryBuyCount(customer, s, now) }).ToList()
            };
        }

        /// <summary>
        /// How many of the SKU the customer bought within its limit interval: the last that many days, today
        /// included (0: ever).
        /// </summary>
        private int GetHistoryBuyCount(Customer customer, Sku sku, DateTime now)
        {
            var from = sku.LimitBuyInterval > 0 ? now.Date.AddDays(1 - sku.LimitBuyInterval) : DateTime.MinValue;
            return HistoryBuys.Where(h => h.CustomerId == customer.Id && h.SkuId == sku.Id && h.Time >= from).Sum(h => h.Count);
        }

        /// <summary>
        /// The cash price after the SKU's quantity discount; 0 without one.
        /// </summary>
        private decimal GetDiscountedPrice(Sku sku, int buyType)
        {
            var discount = Promotions.FirstOrDefault(p => p.Type == "discount" && p.SkuIds.Contains(sku.Id));
            return buyType == 0 && discount != null ? Math.Round(sku.Price * (decimal)discount.Discount, 0) : 0;
        }

        /// <summary>
        /// Whether the product is in the list of a system group: the app's PromotionType 1 (Promotions, group -12)
        /// takes the products in a discount promotion, 3 (BargainingPromotions, group -14) those in a running flash
        /// sale; 0 all of them.
        /// </summary>
        private bool IsInPromotionList(Product product, int promotionType)
        {
            switch (promotionType)
            {
                case 0:
                    return true;
                case PromotionsListType:
                    return product.Skus.Any(s => Promotions.Any(p => p.Type == "discount" && p.SkuIds.Contains(s.Id)));
                case BargainingListType:
                    return product.Skus.Any(s => GetFlashSaleProduct(s.Id) != null);
                default:
                    return false;
            }
        }

        private long GetParentGroupId(long groupId) => Groups.FirstOrDefault(g => g.Id == groupId)?.ParentId ?? 0;

        #endregion

        #region Promotions and flash sales

        /// <summary>
        /// The SKU's discount promotions, described as the app lists them.
        /// </summary>
        public List<PromotionDescribeInfoResult> GetSkuPromotions(long skuId)
        {
            return Promotions.Where(p => p.Type == "discount" && p.SkuIds.Contains(skuId)).Select(DescribePromotion).ToList();
        }

        /// <summary>
        /// The promotions on the whole order (rebates from an amount).
        /// </summary>
        public List<PromotionDescribeInfoResult> GetOrderPromotions()
        {
            return Promotions.Where(p => p.Type == "rebate").Select(DescribePromotion).ToList();
        }

        /// <summary>
        /// What a shelf link to a promotion lists: the products of its SKUs, or, for an order promotion, the whole
        /// mall (group 0). Null if there is no such promotion.
        /// </summary>
        public GetOnePromotionProductModel GetOnePromotionProduct(long promotionId)
        {
            var promotion = Promotions.FirstOrDefault(p => p.Id == promotionId);
            if (promotion == null)
            {
                return null;
            }
            return new GetOnePromotionProductModel
            {
                Id = promotion.Id,
                Name = promotion.Name,
                ProductIds = Products.Where(p => p.Skus.Any(s => promotion.SkuIds.Contains(s.Id))).Select(p => p.Id).ToList(),
                AllGroup = new GroupResult { Id = 0, Name = promotion.Name }
            };
        }

        /// <summary>
        /// The agency's flash sale shown on a tab: Underway the one running now, Pending the next to start, Next the
        /// one after it; null when there is none.
        /// </summary>
        public MiaoshaViewModel GetFlashSale(long agencyId, string filterType, DateTime now)
        {
            var sales = FlashSales.Where(f => f.AgencyId == 0 || f.AgencyId == agencyId);
            var sale = filterType == "Underway"
                ? sales.Where(f => f.StartDatetime <= now && now < f.EndDatetime).OrderBy(f => f.EndDatetime).FirstOrDefault()
                : sales.Where(f => f.StartDatetime > now).OrderBy(f => f.StartDatetime).Skip(filterType == "Next" ? 1 : 0).FirstOrDefault();
            return sale == null ? null : new MiaoshaViewModel { Id = sale.Id, ImageUrl = sale.ImageUrl, StartDatetime = sale.StartDatetime, EndDatetime = sale.EndDatetime };
        }

        public MiaoshaViewModel GetFlashSale(long id)
        {
            var sale = FlashSales.FirstOrDefault(f => f.Id == id);
            return sale == null ? null : new MiaoshaViewModel { Id = sale.Id, ImageUrl = sale.ImageUrl, StartDatetime = sale.StartDatetime, EndDatetime = sale.EndDatetime };
        }

        /// <summary>
        /// A page (from 0) of the flash sale's products in their order, with what remains and the product's image.
        /// </summary>
        public EntitySet<MiaoshaProductViewModel> GetFlashSaleProducts(long flashSaleId, int page, int size)
        {
            var products = FlashSales
                .Where(f => f.Id == flashSaleId)
                .SelectMany(f => f.Products)
                .Where(p => !p.IsDel)
                .OrderBy(p => p.SortOrder)
                .Select(p => new MiaoshaProductViewModel
                {
                    ProductId = p.ProductId,
                    SkuId = p.SkuId,
                    ProductName = p.ProductName,
                    SkuName = p.SkuName,
                    ImageUrl = Products.FirstOrDefault(x => x.Id == p.ProductId)?.ImgUrl,
                    OriginalPrice = p.OriginalPrice,
                    Price = p.Price,
                    TotalQuantity = p.TotalQuantity,
                    RemainQuantity = p.RemainQuantity,
                    LimitPerCustomer = p.LimitPerCustomer
                });
            return GetPage(products, page, size);
        }

        /// <summary>
        /// Those of the SKUs that are in a running flash sale with some left.
        /// </summary>
        public List<MiaoshaProductResult> CheckFlashSaleSkus(List<long> skuIds)
        {
            return (skuIds ?? new List<long>()).Select(GetFlashSaleProduct).Where(p => p != null).ToList();
        }

        private PromotionDescribeInfoResult DescribePromotion(Promotion promotion)
        {
            var isDiscount = promotion.Type == "discount";
            var type = isDiscount ? DiscountPromotionType : RebatePromotionType;
            var item = new PromotionItemDescribeInfoResult
            {
                Id = promotion.Id,
                Title = promotion.Name,
                PromotionType = type,
                Qty = promotion.ReachAmount,
                Amount = promotion.ReachPrice,
                Desc = isDiscount
                    ? $"Buy {promotion.ReachAmount} or more: {Math.Round((1 - promotion.Discount) * 100)}% off"
                    : $"Spend {Money(promotion.ReachPrice)} or more: {Money(promotion.RebateCash)} off"
            };
            return new PromotionDescribeInfoResult { PromotionType = type, MatchMode = isDiscount ? "Product" : "Order", Items = { item } };
        }

        #endregion

        #region Favourites and searches

        /// <summary>
        /// The customer's favourite record of the product, or null if it is not a favourite.
        /// </summary>
        public ProductCollectionResult GetCollection(Customer customer, long productId)
        {
            lock (_lock)
            {
                return Collections.FirstOrDefault(c => c.CustomerId == customer.Id && c.ProductId == productId);
            }
        }

        /// <summary>
        /// Makes the products (cash mall) and credit products (points mall) favourites of the customer, or no
        /// longer. Gives null, or why it cannot.
        /// </summary>
        public string SetCollection(Customer customer, SetCollectionParameter parameter)
        {
            lock (_lock)
            {
                foreach (var (productIds, mallType) in new[] { (parameter?.ProductIds, EMallType.Group), (parameter?.CreditProductIds, EMallType.Points) })
                {
                    foreach (var productId in productIds ?? new List<long>())
                    {
                        var collection = Collections.FirstOrDefault(c => c.CustomerId == customer.Id && c.ProductId == productId);
                        if (!parameter.IsCollect)
                        {
                            Collections.Remove(collection);
                        }
                        else if (collection == null)
                        {
                            if (!Products.Any(p => p.Id == productId && p.MallType == mallType))
                            {
                                return "The product does not exist.";
                            }
                            Collections.Add(new ProductCollectionResult { Id = Collections.Select(c => c.Id).DefaultIfEmpty().Max() + 1, CustomerId = customer.Id, ProductId = productId, MallType = mallType, Time = DateTime.Now });
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// A page (from 0) of the customer's favourites in the mall, the latest first.
        /// </summary>
        public EntitySet<ProductInfoWithBuyCountResult> GetCollectionProducts(Customer customer, EMallType mallType, int page, int size)
        {
            var now = DateTime.Now;
            lock (_lock)
            {
                var products = Collections
                    .Where(c => c.CustomerId == customer.Id && c.MallType == (mallType == EMallType.Undefined ? EMallType.Group : mallType))
                    .OrderByDescending(c => c.Time)
                    .Select(c => Products.FirstOrDefault(p => p.Id == c.ProductId))
                    .Where(p => p != null)
                    .Select(p => GetProductInfo(p, customer, now));
                return GetPage(products, page, size);
            }
        }

        /// <summary>
        /// Puts the keyword first in the customer's search log (once), which keeps the latest ten.
        /// </summary>
        public void RecordSearch(Customer customer, string keyword)
        {
            keyword = keyword?.Trim();
            if (string.IsNullOrEmpty(keyword))
            {
                return;
            }
            lock (_lock)
            {
                customer.SearchLog.RemoveAll(k => string.Equals(k, keyword, StringComparison.OrdinalIgnoreCase));
                customer.SearchLog.Insert(0, keyword);
                if (customer.SearchLog.Count > SearchLogSize)
                {
                    customer.SearchLog.RemoveRange(SearchLogSize, customer.SearchLog.Count - SearchLogSize);
                }
            }
        }

        public List<string> GetSearchLog(Customer customer)
        {
            lock (_lock)
            {
                return customer.SearchLog.ToList();
            }
        }

        /// <summary>
        /// The ten keywords the most customers searched (as their logs hold them), then by name.
        /// </summary>
        public List<string> GetHotSearchKeywords()
        {
            lock (_lock)
            {
                return Customers
                    .SelectMany(c => c.SearchLog.Select(k => k.ToLowerInvariant()).Distinct())
                    .GroupBy(k => k)
                    .OrderByDescending(g => g.Count())
                    .ThenBy(g => g.Key)
                    .Take(SearchLogSize)
                    .Select(g => g.Key)
                    .ToList();
            }
        }

        #endregion

        #region Vouchers

        /// <summary>
        /// A page (from 0) of the voucher releases of the customer's agency being released now, of the type asked
        /// (0: any), each telling whether the customer claimed it and its status for the customer.
        /// </summary>
        public EntitySet<VoucherReleaseResult> GetAvailableReleases(Customer customer, VoucherReleaseQuery query, DateTime now)
        {
            lock (_lock)
            {
                var releases = VoucherReleases
                    .Where(r => (r.AgencyId == 0 || r.AgencyId == customer.AgencyId) && r.ReleaseStart <= now && now <= r.ReleaseEnd
                        && (query.VoucherType == 0 || r.VoucherType == query.VoucherType))
                    .OrderBy(r => r.ReleaseEnd)
                    .Select(r =>
                    {
                        // A copy: the stored release is the same for every customer.
                        var release = JsonConvert.DeserializeObject<VoucherReleaseResult>(JsonConvert.SerializeObject(r));
                        release.Awarded = FindAward(customer, r.Id) != null;
                        release.AwardStatus = GetVoucherAward(customer, r, now).AwardStatus;
                        return release;
                    })
                    .ToList();
                return GetPage(releases, query.Page, query.Size);
            }
        }

        /// <summary>
        /// Claims a voucher of the release for the customer: one each, while the release runs and vouchers remain.
        /// Gives null, or why it cannot.
        /// </summary>
        public string ClaimVoucher(Customer customer, long releaseId, DateTime now)
        {
            lock (_lock)
            {
                var release = VoucherReleases.FirstOrDefault(r => r.Id == releaseId && (r.AgencyId == 0 || r.AgencyId == customer.AgencyId));
                if (release == null || now < release.ReleaseStart || now > release.ReleaseEnd)
                {
                    return "This voucher cannot be claimed now.";
                }
                if (FindAward(customer, releaseId) != null)
                {
                    return "You have already claimed this voucher.";
                }
                if (release.AwardCount >= release.TotalCount)
                {
                    return "All the vouchers have been claimed.";
                }
                VoucherAwards.Add(new VoucherAwardTemplate
                {
                    Id = VoucherAwards.Select(a => a.Id).DefaultIfEmpty().Max() + 1,
                    HeadCId = release.HeadCId,
                    BranchCId = release.BranchCId,
                    AgencyId = release.AgencyId,
                    VoucherId = release.Id,
                    ShopId = customer.Id,
                    AwardTime = now,
                    UsageStart = release.ValidityDays > 0 ? now : release.UsageStart,
                    UsageEnd = release.ValidityDays > 0 ? now.Date.AddDays(release.ValidityDays) : release.UsageEnd,
                    Status = EVoucherAwardStatus.Unused
                });
                release.AwardCount++;
                return null;
            }
        }

        /// <summary>
        /// The release with the customer's voucher of it, if any, and the products or groups it is for; null if there
        /// is no such release.
        /// </summary>
        public VoucherAwardResult GetVoucherReleaseDetail(Customer customer, long releaseId, DateTime now)
        {
            lock (_lock)
            {
                var release = VoucherReleases.FirstOrDefault(r => r.Id == releaseId);
                return release == null ? null : WithScope(GetVoucherAward(customer, release, now));
            }
        }

        /// <summary>
        /// A page (from 0) of the customer's vouchers in the status asked (Expired: unused past their end), the
        /// latest claimed first.
        /// </summary>
        public List<VoucherAwardResult> GetOwnedVouchers(Customer customer, VoucherAwardQuery query, DateTime now)
        {
            lock (_lock)
            {
                var vouchers = GetVoucherAwards(customer, now).Where(v => v.AwardStatus == query.Status).OrderByDescending(v => v.AwardTime);
                return GetPage(vouchers, query.Page, query.Size).Entities;
            }
        }

        public VoucherCountResult GetVoucherCount(Customer customer, DateTime now)
        {
            lock (_lock)
            {
                var vouchers = GetVoucherAwards(customer, now).ToList();
                return new VoucherCountResult
                {
                    Unused = vouchers.Count(v => v.AwardStatus == EVoucherAwardStatus.Unused),
                    Used = vouchers.Count(v => v.AwardStatus == EVoucherAwardStatus.Used),
                    Expired = vouchers.Count(v => v.AwardStatus == EVoucherAwardStatus.Expired)
                };
            }
        }

        /// <summary>
        /// A page (from 0) of the customer's unused vouchers that can be used now, for an order of the amount given:
        /// each with how much the order lacks to reach its least amount (price spread), the usable ones first.
        /// </summary>
        public EntitySet<VoucherAwardResult> GetVoucherChooseSet(Customer customer, VoucherAwardQuery query, DateTime now)
        {
            lock (_lock)
            {
                var vouchers = GetVoucherAwards(customer, now)
                    .Where(v => v.AwardStatus == EVoucherAwardStatus.Unused && v.UsageStart <= now)
                    .ToList();
                vouchers.ForEach(v => v.PriceSpread = Math.Max(0, v.OrderAmount - query.OrderAmount));
                return GetPage(vouchers.OrderBy(v => v.PriceSpread).ThenByDescending(v => v.Value), query.Page, query.Size);
            }
        }

        private IEnumerable<VoucherAwardResult> GetVoucherAwards(Customer customer, DateTime now)
        {
            return VoucherAwards
                .Where(a => a.ShopId == customer.Id)
                .Select(a => GetVoucherAward(customer, VoucherReleases.First(r => r.Id == a.VoucherId), now));
        }

        /// <summary>
        /// The release as the customer's voucher: with the customer's claim of it, if any, and its status (unused
        /// past its end: expired; not claimed: claimable, all claimed or expired).
        /// </summary>
        private VoucherAwardResult GetVoucherAward(Customer customer, VoucherReleaseResult release, DateTime now)
        {
            var award = FindAward(customer, release.Id);
            var status = award == null
                ? (release.AwardCount >= release.TotalCount ? EVoucherAwardStatus.ReceiveFinished : now > release.ReleaseEnd ? EVoucherAwardStatus.Expired : EVoucherAwardStatus.Unused)
                : (award.Status == EVoucherAwardStatus.Unused && now > award.UsageEnd ? EVoucherAwardStatus.Expired : award.Status);
            return new VoucherAwardResult
            {
                Id = award?.Id ?? 0,
                HeadCId = release.HeadCId,
                BranchCId = release.BranchCId,
                AgencyId = release.AgencyId,
                VoucherId = release.Id,
                ShopId = customer.Id,
                AwardTime = award?.AwardTime ?? default,
                UsageStart = award?.UsageStart ?? release.UsageStart,
                UsageEnd = award?.UsageEnd ?? release.UsageEnd,
                UsageTime = award?.UsageTime ?? default,
                OrderNumber = award?.OrderNumber ?? 0,
                Status = status,
                AwardStatus = status,
                HasAward = award != null,
                Value = release.Value,
                OrderAmount = release.OrderAmount,
                UseType = release.UseType,
                VoucherTypeName = release.VoucherTypeName,
                TotalCount = release.TotalCount,
                AwardCount = release.AwardCount,
                AgencyName = Agencies.FirstOrDefault(a => a.Id == release.AgencyId)?.Name,
                Description = release.Description
            };
        }

        private VoucherAwardTemplate FindAward(Customer customer, long releaseId)
        {
            return VoucherAwards.FirstOrDefault(a => a.ShopId == customer.Id && a.VoucherId == releaseId);
        }

        #endregion

        /// <summary>
        /// The page of the items (pages count from 0; size 0 takes the default) and whether a next page exists.
        /// </summary>
        private static EntitySet<T> GetPage<T>(IEnumerable<T> items, int page, int size)
        {
            size = size > 0 ? size : DefaultPageSize;
            var rows = items.Skip(Math.Max(page, 0) * size).Take(size + 1).ToList();
            return new EntitySet<T> { Entities = rows.Take(size).ToList(), HasNextPage = rows.Count > size };
        }

        private (Product Product, Sku Sku) FindSku(long skuId)
        {
            var product = Products.FirstOrDefault(p => p.Skus.Any(s => s.Id == skuId));
            return (product, product?.Skus.First(s => s.Id == skuId));
        }

        private Agency GetAgency(Customer customer) => Agencies.First(a => a.Id == customer.AgencyId);

        private Channel GetChannel(Customer customer) => Channels.First(c => c.Id == customer.ChannelId);

        internal static string Money(decimal value) => value.ToString("C0", Culture);
    }
}

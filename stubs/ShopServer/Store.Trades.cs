// Part of the stand-in for the shop's back end (not in this code): the customers' orders (trades) and the rules
// of "my orders": the list by status with its counts and pages, an order's details computed from its lines and
// products, the status changes a customer may make (each only from its status), a new Xendit invoice for an
// unpaid order (unpaid here, but by a test's own call), evaluations kept with their photos, and the positions of a delivery.
using System;
using System.Collections.Generic;
using System.Linq;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;

namespace ShopServer
{
    /// <summary>
    /// A customer's order: its lines (as the cart's checked lines become one) and where it stands.
    /// </summary>
    public class Trade
    {
        public long Id { get; set; }
        public long CustomerId { get; set; }
        public long AgencyId { get; set; }
        /// <summary>-3 being confirmed, 1 waiting for payment, 2 waiting for delivery, 3 delivered, 0 complete, -1 closed.</summary>
        public int Status { get; set; }
        /// <summary>0 the cash mall, 1 the points mall.</summary>
        public int SellType { get; set; }
        /// <summary>0 none yet, 1 waiting for the customer's evaluation (once complete), 2 evaluated.</summary>
        public int EvaluationStatus { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime FinishedTime { get; set; }
        public DateTime CloseTime { get; set; }
        public decimal DeliveryPrice { get; set; }
        /// <summary>What the order's rebate takes off the whole order.</summary>
        public decimal MoneyOff { get; set; }
        public bool IsCod { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverPhone { get; set; }
        public string ReceiverProvince { get; set; }
        public string ReceiverCity { get; set; }
        public string ReceiverZone { get; set; }
        public string ReceiverAddress { get; set; }
        public string Memo { get; set; }
        /// <summary>The Xendit invoice the order waits to be paid by, if any (unpaid here, but by a test's own call).</summary>
        public string XenditInvoiceId { get; set; }
        public bool XenditInvoicePaid { get; set; }
        /// <summary>Xendit's fee for the channel the order is paid through.</summary>
        public decimal AdditionalFee { get; set; }
        /// <summary>What the voucher used takes off the order.</summary>
        public decimal CouponCut { get; set; }
        /// <summary>The agency's bank account the order is paid to by transfer, and the terms of payment, if any.</summary>
        public long BankAccountId { get; set; }
        public long CreditPeriodId { get; set; }
        public List<TradeLine> Lines { get; set; } = new List<TradeLine>();
        /// <summary>The delivery, once the order is on its way.</summary>
        public TradeDelivery Delivery { get; set; }
    }

    public class TradeLine
    {
        public long SkuId { get; set; }
        public int Count { get; set; }
        /// <summary>The unit price paid: money, or points in the points mall.</summary>
        public decimal Price { get; set; }
        /// <summary>What the line's promotion takes off the line.</summary>
        public decimal Discount { get; set; }
    }

    /// <summary>
    /// An order on its way: the vehicle's last known position, its driver, the warehouse it left and the receiver's position.
    /// </summary>
    public class TradeDelivery
    {
        public string DriverName { get; set; }
        public string DriverMobile { get; set; }
        public double DriverLat { get; set; }
        public double DriverLng { get; set; }
        public string WarehouseName { get; set; }
        public double WarehouseLat { get; set; }
        public double WarehouseLng { get; set; }
        public double CustomerLat { get; set; }
        public double CustomerLng { get; set; }
        public DateTime EstimatedTimeOfArrival { get; set; }
    }

    /// <summary>
    /// An image a customer uploaded (e.g. a photo of an evaluation).
    /// </summary>
    public class UploadedImage
    {
        public long Id { get; set; }
        public long CustomerId { get; set; }
        public string FileName { get; set; }
    }

    public partial class Store
    {
        private const int TradePageSize = 10;
        internal const int AllTradeStatuses = -100;
        private const int StatusBeingConfirmed = -3;
        private const int StatusWaitPay = 1;
        private const int StatusWaitForDeliver = 2;
        private const int StatusDelivered = 3;
        private const int StatusComplete = 0;
        private const int StatusClosed = -1;

        public List<Trade> Trades { get; set; } = new List<Trade>();

        /// <summary>What customers bought: the lines of their orders, but those of closed orders and of orders being confirmed.</summary>
        public IEnumerable<HistoryBuy> HistoryBuys => Trades
            .Where(t => t.Status != StatusClosed && t.Status != StatusBeingConfirmed)
            .SelectMany(t => t.Lines.Select(l => new HistoryBuy { CustomerId = t.CustomerId, SkuId = l.SkuId, Count = l.Count, Time = t.CreateTime }));
        /// <summary>The evaluations of orders; Imgs holds the ids of their photos (UploadedImage), '|'-separated.</summary>
        public List<EvaluationInfo> Evaluations { get; set; } = new List<EvaluationInfo>();
        public List<UploadedImage> UploadedImages { get; set; } = new List<UploadedImage>();

        /// <summary>
        /// How many of the customer's orders wait for payment, for delivery, for the check of their receipt
        /// (delivered) and for evaluation.
        /// </summary>
        public MobileTradeListViewModel GetTradeCounts(Customer customer)
        {
            lock (_lock)
            {
                var trades = Trades.Where(t => t.CustomerId == customer.Id).ToList();
                return new MobileTradeListViewModel
                {
                    CustomerId = customer.Id,
                    TradeStatus = AllTradeStatuses,
                    UserTradeTotalCount = new UserTradeTotalCount
                    {
                        WaitPayCount = trades.Count(t => t.Status == StatusWaitPay),
                        WaitDeCount = trades.Count(t => t.Status == StatusWaitForDeliver),
                        WaitCheckCount = trades.Count(t => t.Status == StatusDelivered),
                        WaitEva = trades.Count(t => t.Status == StatusComplete && t.EvaluationStatus == 1)
                    }
                };
            }
        }

        /// <summary>
        /// A page (from 0, ten by default) of the customer's orders in the status asked (-100: all but those being
        /// confirmed), of the order number and with a product whose name holds the text asked, if given; by time,
        /// the latest first when the sort is "Desc".
        /// </summary>
        public List<TradeAndOrders> GetTrades(Customer customer, TradeListQuery query)
        {
            lock (_lock)
            {
                var trades = Trades.Where(t => t.CustomerId == customer.Id
                    && (query.TradeStatus == AllTradeStatuses ? t.Status != StatusBeingConfirmed : t.Status == query.TradeStatus)
                    && (query.TradeId <= 0 || t.Id == query.TradeId)
                    && (string.IsNullOrWhiteSpace(query.ProductName) || t.Lines.Any(l => FindSku(l.SkuId).Product.Name.IndexOf(query.ProductName.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)));
                trades = query.Sort == "Desc" ? trades.OrderByDescending(t => t.CreateTime).ThenByDescending(t => t.Id) : trades.OrderBy(t => t.CreateTime).ThenBy(t => t.Id);
                return GetPage(trades.Select(GetTradeAndOrders), query.Page, query.Size > 0 ? query.Size : TradePageSize).Entities;
            }
        }

        /// <summary>
        /// The customer's order with its lines, prices and payment; null when the customer has no such order.
        /// </summary>
        public TradeAndOrders GetTradeDetail(Customer customer, long tradeId)
        {
            lock (_lock)
            {
                var trade = FindTrade(customer, tradeId);
                return trade == null ? null : GetTradeAndOrders(trade);
            }
        }

        /// <summary>
        /// The customer confirms the receipt of an order waiting for delivery: it is delivered. Gives null, or why it cannot.
        /// </summary>
        public string ConfirmReceipt(Customer customer, long tradeId) => ChangeStatus(customer, tradeId, StatusWaitForDeliver, trade => trade.Status = StatusDelivered);

        /// <summary>
        /// The customer closes an order waiting for payment. Gives null, or why it cannot.
        /// </summary>
        public string CloseTrade(Customer customer, long tradeId, DateTime now) => ChangeStatus(customer, tradeId, StatusWaitPay, trade =>
        {
            trade.Status = StatusClosed;
            trade.CloseTime = now;
        });

        /// <summary>
        /// The customer completes a delivered order, which then waits for its evaluation. Gives null, or why it cannot.
        /// </summary>
        public string CompleteTrade(Customer customer, long tradeId, DateTime now) => ChangeStatus(customer, tradeId, StatusDelivered, trade =>
        {
            trade.Status = StatusComplete;
            trade.EvaluationStatus = 1;
            trade.FinishedTime = now;
        });

        /// <summary>
        /// A new Xendit invoice for an unpaid order of the cash mall, to pay it again; the order waits for its payment.
        /// Gives the invoice's id, or null and why it cannot.
        /// </summary>
        public (string InvoiceId, string Error) CreateRepayInvoice(Customer customer, long tradeId)
        {
            string invoiceId = null;
            var error = ChangeStatus(customer, tradeId, StatusWaitPay, trade =>
            {
                if (trade.SellType == 1)
                {
                    return "A points order is not paid by invoice.";
                }
                trade.XenditInvoiceId = invoiceId = NewInvoiceId(trade);
                return null;
            });
            return (invoiceId, error);
        }

        /// <summary>
        /// Where an order on its way is: the vehicle (at the receiver once delivered), the warehouse and the receiver.
        /// Gives null and why when the order is not on its way.
        /// </summary>
        public (TradeInMapViewModel Position, string Error) GetTradePosition(Customer customer, long tradeId)
        {
            lock (_lock)
            {
                var trade = FindTrade(customer, tradeId);
                if (trade == null)
                {
                    return (null, "The order does not exist.");
                }
                var delivery = trade.Delivery;
                if ((trade.Status != StatusWaitForDeliver && trade.Status != StatusDelivered) || delivery == null)
                {
                    return (null, "The order is not on its way.");
                }
                var delivered = trade.Status == StatusDelivered;
                return (new TradeInMapViewModel
                {
                    WarehouseName = delivery.WarehouseName,
                    WarehouseLat = delivery.WarehouseLat,
                    WarehouseLng = delivery.WarehouseLng,
                    DriverLat = delivered ? delivery.CustomerLat : delivery.DriverLat,
                    DriverLng = delivered ? delivery.CustomerLng : delivery.DriverLng,
                    CustomerLat = delivery.CustomerLat,
                    CustomerLng = delivery.CustomerLng,
                    DriverName = delivery.DriverName,
                    DriverMobile = delivery.DriverMobile,
                    ShopName = customer.Nick,
                    ShopAddress = trade.ReceiverAddress,
                    ShopMobile = trade.ReceiverPhone,
                    EstimatedTimeOfArrival = delivery.EstimatedTimeOfArrival
                }, null);
            }
        }

        /// <summary>
        /// Keeps the names of the images (base64) of the customer, or of a visitor (null) who registers; gives their ids, or null when one cannot be read.
        /// </summary>
        public List<UploadFileResult> UploadImages(Customer customer, List<UploadFileInfo> files)
        {
            foreach (var file in files ?? new List<UploadFileInfo>())
            {
                try
                {
                    Convert.FromBase64String(file.FileBase64 ?? "");
                }
                catch (FormatException)
                {
                    return null;
                }
            }
            lock (_lock)
            {
                return files.Select(file =>
                {
                    var image = new UploadedImage { Id = UploadedImages.Select(m => m.Id).DefaultIfEmpty().Max() + 1, CustomerId = customer?.Id ?? 0, FileName = file.FileName };
                    UploadedImages.Add(image);
                    return new UploadFileResult { FileName = image.FileName, FileResourceId = image.Id };
                }).ToList();
            }
        }

        /// <summary>
        /// Keeps the customer's evaluation of a complete order waiting for one: a score of 0 to 5, a text, complaints
        /// and photos the customer uploaded. Gives null, or why it cannot.
        /// </summary>
        public string Evaluate(Customer customer, EvaluationInfo evaluation, DateTime now)
        {
            if (evaluation == null || evaluation.ServiceScore < 0 || evaluation.ServiceScore > 5)
            {
                return "The score must be from 0 to 5.";
            }
            lock (_lock)
            {
                var imageIds = (evaluation.Imgs ?? "").Split('|', StringSplitOptions.RemoveEmptyEntries);
                if (imageIds.Any(id => !UploadedImages.Any(m => m.Id.ToString() == id && m.CustomerId == customer.Id)))
                {
                    return "A photo of the evaluation was not uploaded.";
                }
                var trade = FindTrade(customer, evaluation.TradeId);
                if (trade == null || trade.Status != StatusComplete || trade.EvaluationStatus != 1)
                {
                    return trade == null ? "The order does not exist." : "The order cannot be evaluated.";
                }
                evaluation.Id = Evaluations.Select(e => e.Id).DefaultIfEmpty().Max() + 1;
                evaluation.CustomerId = customer.Id;
                evaluation.AgencyId = trade.AgencyId;
                evaluation.CreateTime = now;
                Evaluations.Add(evaluation);
                trade.EvaluationStatus = 2;
                return null;
            }
        }

        /// <summary>
        /// Changes the customer's order when it is in the status given; the change may refuse with a reason.
        /// Gives null, or why it cannot.
        /// </summary>
        private string ChangeStatus(Customer customer, long tradeId, int fromStatus, Func<Trade, string> change)
        {
            lock (_lock)
            {
                var trade = FindTrade(customer, tradeId);
                if (trade == null)
                {
                    return "The order does not exist.";
                }
                return trade.Status != fromStatus ? "The order status has changed." : change(trade);
            }
        }

        private string ChangeStatus(Customer customer, long tradeId, int fromStatus, Action<Trade> change) =>
            ChangeStatus(customer, tradeId, fromStatus, trade =>
            {
                change(trade);
                return null;
            });

        private Trade FindTrade(Customer customer, long tradeId) => Trades.FirstOrDefault(t => t.Id == tradeId && t.CustomerId == customer.Id);

        /// <summary>
        /// The order as the app reads it: each line with its product, price, discount and points, and the totals.
        /// </summary>
        private TradeAndOrders GetTradeAndOrders(Trade trade)
        {
            var customer = Customers.First(c => c.Id == trade.CustomerId);
            var agency = Agencies.First(a => a.Id == trade.AgencyId);
            var points = trade.SellType == 1;
            var orders = trade.Lines.Select((line, i) =>
            {
                var (product, sku) = FindSku(line.SkuId);
                var amount = line.Price * line.Count;
                return new OrderResult
                {
                    Id = trade.Id * 100 + i + 1,
                    TradeId = trade.Id,
                    ProductId = product.Id,
                    SkuId = sku.Id,
                    ProductName = product.Name,
                    SkuName = sku.Name,
                    ImageUrl = product.ImgUrl,
                    SkuPrice = line.Price,
                    UsedCredits = points ? (int)line.Price : 0,
                    ProductCount = line.Count,
                    RebateDiscountPrice = line.Discount,
                    FinalPrice = points ? 0 : amount - line.Discount,
                    AfterDiscountPrice = points || line.Discount == 0 ? 0 : (amount - line.Discount) / line.Count,
                    IsAfterDiscountTotalPrice = !points && line.Discount > 0,
                    IsHasPromotion = line.Discount > 0
                };
            }).ToList();
            var goodsPrice = points ? 0 : orders.Sum(o => o.SkuPrice * o.ProductCount);
            var orderDiscount = orders.Sum(o => o.RebateDiscountPrice);
            var result = new TradeAndOrders
            {
                Orders = orders,
                OrderDis = orderDiscount,
                TotalUsedCredits = orders.Sum(o => o.UsedCredits * o.ProductCount),
                FullTotalPrice = goodsPrice,
                FullDiscount = orderDiscount + trade.MoneyOff,
                DeliveryShopName = agency.Name,
                AgencyName = agency.Name,
                IsOnlinePay = !trade.IsCod,
                IsDeliveredOrder = trade.Status == StatusDelivered || trade.Status == StatusComplete
            };
            var invoice = trade.XenditInvoiceId != null && trade.Status == StatusWaitPay;
            var bankAccount = AgencyBankAccounts.FirstOrDefault(a => a.Id == trade.BankAccountId);
            var creditPeriod = AgencyCreditPeriods.FirstOrDefault(p => p.Id == trade.CreditPeriodId);
            result.Trade = new TradeResult
            {
                Id = trade.Id,
                HeadCId = agency.HeadCId,
                BranchCId = agency.BranchCId,
                AgencyId = agency.Id,
                ChannelId = customer.ChannelId,
                TradeStatus = trade.Status,
                TradeSellType = trade.SellType,
                EvaluationStatus = trade.EvaluationStatus,
                BuyerId = customer.Id,
                BuyerNick = customer.Nick,
                CreateTime = trade.CreateTime,
                FinishedTime = trade.FinishedTime,
                CloseTime = trade.CloseTime,
                ReceiverName = trade.ReceiverName,
                ReceiverPhone = trade.ReceiverPhone,
                ReceiverProvince = trade.ReceiverProvince,
                ReceiverCity = trade.ReceiverCity,
                ReceiverZone = trade.ReceiverZone,
                ReceiverAddress = trade.ReceiverAddress,
                BuyerMemo = trade.Memo,
                BankName = bankAccount?.Bank,
                BankAccount = bankAccount?.AccountId,
                BankAccountName = bankAccount?.Name,
                TOPName = creditPeriod?.Name,
                TOPDays = creditPeriod?.Days ?? 0,
                DeliveryMan = trade.Delivery?.DriverName,
                IsCOD = trade.IsCod,
                XenditInvoiceId = trade.XenditInvoiceId,
                XenditInvoiceStatusName = trade.XenditInvoicePaid ? InvoicePaid : invoice ? InvoicePending : null,
                XenditPaymentChannelName = invoice || trade.XenditInvoicePaid ? "Xendit" : null,
                TradeExpand = new TradeExpandResult
                {
                    TradeId = trade.Id,
                    GoodsPrice = goodsPrice,
                    DeliveryPrice = trade.DeliveryPrice,
                    FullCut = trade.MoneyOff,
                    CouponCutPrice = trade.CouponCut,
                    AdditionalFee = trade.AdditionalFee,
                    ProductCount = orders.Sum(o => o.ProductCount),
                    TotalPrice = points ? trade.DeliveryPrice : goodsPrice - orderDiscount - trade.MoneyOff - trade.CouponCut + trade.DeliveryPrice
                }
            };
            return result;
        }
    }
}

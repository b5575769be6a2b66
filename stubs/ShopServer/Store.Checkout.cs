// Part of the stand-in for the shop's back end (not in this code): checkout and payment. Placing an order moves
// the checked cart lines (or the flash sale's chosen products) into a new order being confirmed, with their prices
// and promotions as the cart computes them and the delivery price of the receiver's province; confirming it shows
// the voucher that applies to its price; submitting it uses the voucher and changes its status by the way the
// customer pays: cash on delivery or terms of payment (awaiting delivery), bank transfer or Xendit (awaiting
// payment, Xendit by an invoice). Xendit is a billing service: here its invoices stay unpaid; only a test's own
// call (PayInvoice) marks one paid. Also the customers' address books, the agencies' bank accounts and credit periods.
using System;
using System.Collections.Generic;
using System.Linq;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace ShopServer
{
    /// <summary>
    /// An address of a customer's address book; the default one receives new orders.
    /// </summary>
    public class CustomerAddress
    {
        public long Id { get; set; }
        public long CustomerId { get; set; }
        public string Title { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string County { get; set; }
        public string Community { get; set; }
        public long Posta { get; set; }
        public string Address { get; set; }
        public string Note { get; set; }
        public bool IsDefault { get; set; }
    }

    /// <summary>
    /// A bank account of an agency, to which its customers transfer.
    /// </summary>
    public class BankAccount
    {
        public long Id { get; set; }
        public long AgencyId { get; set; }
        public string Bank { get; set; }
        public string AccountId { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// An agency's terms of payment: an order is due so many days after its delivery.
    /// </summary>
    public class CreditPeriod
    {
        public long Id { get; set; }
        public long AgencyId { get; set; }
        public string Name { get; set; }
        public int Days { get; set; }
    }

    /// <summary>
    /// What an agency charges to deliver to a province (elsewhere: its freight charge).
    /// </summary>
    public class DeliveryPrice
    {
        public long AgencyId { get; set; }
        public string Province { get; set; }
        public decimal Price { get; set; }
    }

    /// <summary>
    /// Xendit's fee for paying through one of its channels (EXenditPaymentChannelToConfigure).
    /// </summary>
    public class XenditFee
    {
        public int Channel { get; set; }
        public decimal Fee { get; set; }
    }

    public partial class Store
    {
        internal const string InvoicePaid = "PAID";
        private const string InvoicePending = "PENDING";

        public List<CustomerAddress> CustomerAddresses { get; set; } = new List<CustomerAddress>();
        public List<BankAccount> AgencyBankAccounts { get; set; } = new List<BankAccount>();
        public List<CreditPeriod> AgencyCreditPeriods { get; set; } = new List<CreditPeriod>();
        public List<DeliveryPrice> DeliveryPrices { get; set; } = new List<DeliveryPrice>();
        public List<XenditFee> XenditFees { get; set; } = new List<XenditFee>();

        /// <summary>
        /// Places the customer's cart lines of the SKUs given (all of the mall of the buy type) as an order being
        /// confirmed: the lines leave the cart, their stock is taken, and each keeps its price and what its promotions
        /// take off (the order's rebate on the whole order). Gives the order's id, or 0 and why it cannot.
        /// </summary>
        public (long TradeId, string Error) PlaceOrder(Customer customer, AddProductToCar products, DateTime now)
        {
            lock (_lock)
            {
                var details = products?.AddProductToCarDetails ?? new List<AddProductToCarDetail>();
                var lines = details.Select(d => Cart.FirstOrDefault(l => l.CustomerId == customer.Id && l.SkuId == d.SkuId && l.BuyType == products.BuyType)).ToList();
                if (details.Count == 0 || lines.Any(l => l == null))
                {
                    return (0, "The products are not in the cart.");
                }
                var error = details.Select(d => CheckCount(FindSku(d.SkuId).Sku, d.Count)).FirstOrDefault(e => e != null);
                if (error != null)
                {
                    return (0, error);
                }
                var matched = MatchPromotions(products);
                foreach (var line in matched.ProductMatchedPromotion.Where(l => l.PromotionMiaosha != null))
                {
                    GetFlashSaleProduct(line.SkuId).RemainQuantity -= line.PromotionMiaosha.Quantity;
                }
                var trade = NewTrade(customer, products.BuyType, now, matched.ProductMatchedPromotion.Select(l => new TradeLine
                {
                    SkuId = l.SkuId,
                    Count = l.Quantity,
                    Price = l.Price,
                    Discount = l.OriginalTotalPrice - l.FinalTotalPrice
                }));
                trade.MoneyOff = matched.OrderMatchedPromotion?.PromotionRebate?.RebateCash ?? 0;
                Cart.RemoveAll(lines.Contains);
                return (trade.Id, null);
            }
        }

        /// <summary>
        /// Places the flash-sale products given (each within what remains and the limit per customer) as an order
        /// being confirmed at the flash-sale price. Gives the order's id, or 0 and why it cannot.
        /// </summary>
        public (long TradeId, string Error) PlaceFlashSaleOrder(Customer customer, AddProductToCar products, DateTime now)
        {
            lock (_lock)
            {
                var details = products?.AddProductToCarDetails ?? new List<AddProductToCarDetail>();
                var sales = details.Select(d => GetFlashSaleProduct(d.SkuId)).ToList();
                if (details.Count == 0 || sales.Any(s => s == null))
                {
                    return (0, "The flash sale of the product is not on.");
                }
                var tooMany = details.Where((d, i) => d.Count < 1 || d.Count > Math.Min(sales[i].RemainQuantity, sales[i].LimitPerCustomer)).FirstOrDefault();
                if (tooMany != null)
                {
                    return (0, $"{FindSku(tooMany.SkuId).Sku.Name}: that many cannot be bought in the flash sale.");
                }
                var trade = NewTrade(customer, 0, now, details.Select((d, i) =>
                {
                    var price = FindSku(d.SkuId).Sku.Price;
                    sales[i].RemainQuantity -= d.Count;
                    return new TradeLine { SkuId = d.SkuId, Count = d.Count, Price = price, Discount = (price - sales[i].Price) * d.Count };
                }));
                return (trade.Id, null);
            }
        }

        /// <summary>
        /// The customer's order as it is confirmed: with the voucher (the customer's voucher id) taken off when it
        /// applies to the order's price, and how many of the customer's vouchers would; null when there is no such order.
        /// </summary>
        public TradeAndOrders ConfirmTrade(Customer customer, ConfirmTradeModel model, DateTime now)
        {
            lock (_lock)
            {
                var trade = FindTrade(customer, model?.TradeId ?? 0);
                if (trade == null)
                {
                    return null;
                }
                var result = GetTradeAndOrders(trade);
                if (trade.Status != StatusBeingConfirmed)
                {
                    return result;
                }
                var price = result.Trade.TradeExpand.TotalPrice;
                result.UsableCoupon = VoucherAwards.Count(a => a.ShopId == customer.Id && FindUsableVoucher(customer, a.Id, price, now) != null);
                var voucher = FindUsableVoucher(customer, model.CouponId, price, now);
                if (voucher != null)
                {
                    result.CouponId = model.CouponId;
                    result.Trade.TradeExpand.CouponCutPrice = Math.Min(voucher.Value, price);
                    result.Trade.TradeExpand.TotalPrice -= result.Trade.TradeExpand.CouponCutPrice;
                }
                var fee = XenditFees.FirstOrDefault(f => f.Channel == (int)model.AdditionalFeeChannel)?.Fee ?? 0;
                result.Trade.TradeExpand.AdditionalFee = fee;
                result.Trade.TradeExpand.SubTotal = result.Trade.TradeExpand.TotalPrice + fee;
                return result;
            }
        }

        /// <summary>
        /// The order being confirmed goes to the receiver's province: its delivery price follows. Gives null, or why it cannot.
        /// </summary>
        public string UpdateDeliveryPrice(Customer customer, TradeExpandUpdateModel model) =>
            ChangeStatus(customer, model?.TradeId ?? 0, StatusBeingConfirmed, trade =>
            {
                trade.ReceiverProvince = model.Address?.regionProvince;
                trade.ReceiverCity = model.Address?.districtCity;
                trade.DeliveryPrice = GetDeliveryPrice(trade);
            });

        /// <summary>
        /// Submits the order being confirmed: its receiver, memo and voucher (used now), and how it is paid. Cash on
        /// delivery and terms of payment (to one of the agency's bank accounts) send it to be delivered; bank transfer
        /// and Xendit leave it awaiting payment, Xendit with a new invoice; points are taken at once (a movement spent).
        /// Each way only as the customer may pay. Gives the invoice's id, if any, or why it cannot.
        /// </summary>
        public (string InvoiceId, string Error) SubmitTrade(Customer customer, SubmitTradeModel model, DateTime now)
        {
            string invoiceId = null;
            var error = ChangeStatus(customer, model?.TradeId ?? 0, StatusBeingConfirmed, trade =>
            {
                var tradeAndOrders = GetTradeAndOrders(trade);
                var price = tradeAndOrders.Trade.TradeExpand.TotalPrice;
                var voucher = model.CouponId > 0 ? FindUsableVoucher(customer, model.CouponId, price, now) : null;
                if (model.CouponId > 0 && voucher == null)
                {
                    return "The voucher cannot be used for this order.";
                }
                var bankAccount = AgencyBankAccounts.FirstOrDefault(a => a.Id == model.BankInfoId && a.AgencyId == trade.AgencyId);
                var points = tradeAndOrders.TotalUsedCredits;
                if (trade.SellType == 1)
                {
                    if (customer.Credit < points)
                    {
                        return "Not enough points.";
                    }
                    customer.Credit -= points;
                    CreditMovements.Add(new CreditMovement { CustomerId = customer.Id, Type = ECreditType.Deduction, Credit = points, Memo = $"Penukaran poin pesanan {trade.Id:D8}", CreateTime = now });
                    trade.Status = StatusWaitForDeliver;
                }
                else if (model.IsCOD)
                {
                    if (!customer.IsCod)
                    {
                        return "Cash on delivery is not allowed.";
                    }
                    trade.IsCod = true;
                    trade.Status = StatusWaitForDeliver;
                }
                else if (model.IsTOP || model.IsBankTransfer)
                {
                    var allowed = model.IsTOP ? customer.CreditPeriodId > 0 : customer.IsBankTransfer;
                    if (!allowed || bankAccount == null)
                    {
                        return allowed ? "Please choose a bank account." : "This way of payment is not allowed.";
                    }
                    trade.BankAccountId = bankAccount.Id;
                    trade.CreditPeriodId = model.IsTOP ? customer.CreditPeriodId : 0;
                    trade.Status = model.IsTOP ? StatusWaitForDeliver : StatusWaitPay;
                }
                else
                {
                    var fee = XenditFees.FirstOrDefault(f => f.Channel == (int)model.AdditionalFeeChannel);
                    if (!customer.IsNonTop || fee == null)
                    {
                        return customer.IsNonTop ? "Please choose a payment channel." : "This way of payment is not allowed.";
                    }
                    trade.AdditionalFee = fee.Fee;
                    trade.XenditInvoiceId = invoiceId = NewInvoiceId(trade);
                    trade.Status = StatusWaitPay;
                }
                if (voucher != null)
                {
                    var award = VoucherAwards.First(a => a.Id == model.CouponId);
                    award.Status = EVoucherAwardStatus.Used;
                    award.UsageTime = now;
                    award.OrderNumber = trade.Id;
                    trade.CouponCut = Math.Min(voucher.Value, price);
                }
                trade.Memo = model.Memo;
                trade.ReceiverProvince = model.ReceiverProvince ?? trade.ReceiverProvince;
                trade.ReceiverCity = model.ReceiverCity ?? trade.ReceiverCity;
                trade.ReceiverZone = model.ReceiverZone ?? trade.ReceiverZone;
                trade.ReceiverAddress = model.ReceiverAddress ?? trade.ReceiverAddress;
                trade.CreateTime = now;
                return null;
            });
            return (invoiceId, error);
        }

        /// <summary>
        /// The invoice and the order it bills, to show the invoice's page: null when there is no such invoice.
        /// </summary>
        public TradeAndOrders GetInvoice(string invoiceId)
        {
            lock (_lock)
            {
                var trade = Trades.FirstOrDefault(t => t.XenditInvoiceId == invoiceId);
                return trade == null ? null : GetTradeAndOrders(trade);
            }
        }

        /// <summary>
        /// Xendit's side, for tests only: the invoice is paid, and its order waits for delivery. No endpoint calls it.
        /// Gives null, or why it cannot.
        /// </summary>
        public string PayInvoice(string invoiceId)
        {
            lock (_lock)
            {
                var trade = Trades.FirstOrDefault(t => t.XenditInvoiceId == invoiceId);
                if (trade == null || trade.Status != StatusWaitPay)
                {
                    return trade == null ? "The invoice does not exist." : "The order does not wait for payment.";
                }
                trade.XenditInvoicePaid = true;
                trade.Status = StatusWaitForDeliver;
                return null;
            }
        }

        /// <summary>
        /// The customer's addresses, the default first.
        /// </summary>
        public List<AddressResult> GetAddresses(Customer customer)
        {
            lock (_lock)
            {
                return CustomerAddresses.Where(a => a.CustomerId == customer.Id).OrderByDescending(a => a.IsDefault).Select(a => new AddressResult
                {
                    Id = a.Id,
                    cusId = a.CustomerId,
                    title = a.Title,
                    regionProvince = a.Province,
                    districtCity = a.City,
                    districtCounty = a.County,
                    community = a.Community,
                    posta = a.Posta,
                    address = a.Address,
                    note = a.Note,
                    isDefault = a.IsDefault
                }).ToList();
            }
        }

        /// <summary>
        /// Adds an address to the customer's book (id 0; it needs a name and an address; the first is the default),
        /// deletes one (not the default), makes one the default, or changes one. Gives null, or why it cannot.
        /// </summary>
        public string UpdateAddress(Customer customer, AddressParameter parameter)
        {
            lock (_lock)
            {
                var addresses = CustomerAddresses.Where(a => a.CustomerId == customer.Id).ToList();
                var address = addresses.FirstOrDefault(a => a.Id == parameter?.Id);
                if (parameter == null || (parameter.Id != 0 && address == null))
                {
                    return "The address does not exist.";
                }
                if (parameter.isDeleted)
                {
                    if (address.IsDefault)
                    {
                        return "The default address cannot be deleted.";
                    }
                    CustomerAddresses.Remove(address);
                    return null;
                }
                if (address != null && parameter.isDefault && string.IsNullOrEmpty(parameter.address))
                {
                    addresses.ForEach(a => a.IsDefault = a == address);
                    return null;
                }
                if (string.IsNullOrWhiteSpace(parameter.title) || string.IsNullOrWhiteSpace(parameter.address))
                {
                    return "An address needs a name and an address.";
                }
                if (address == null)
                {
                    address = new CustomerAddress { Id = CustomerAddresses.Select(a => a.Id).DefaultIfEmpty().Max() + 1, CustomerId = customer.Id, IsDefault = addresses.Count == 0 };
                    CustomerAddresses.Add(address);
                }
                address.Title = parameter.title.Trim();
                address.Province = parameter.regionProvince;
                address.City = parameter.districtCity;
                address.County = parameter.districtCounty;
                address.Community = parameter.community;
                address.Posta = parameter.posta;
                address.Address = parameter.address.Trim();
                address.Note = parameter.note;
                return null;
            }
        }

        /// <summary>
        /// The bank accounts of the agency the customer buys from.
        /// </summary>
        public List<AgencyBankAccountResult> GetBankAccounts(Customer customer) => AgencyBankAccounts
            .Where(a => a.AgencyId == customer.AgencyId)
            .Select(a => new AgencyBankAccountResult { Id = a.Id, Bank = a.Bank, AccountId = a.AccountId, Name = a.Name })
            .ToList();

        /// <summary>
        /// The credit periods of the agency the customer buys from.
        /// </summary>
        public List<AgencyCreditPeriodResult> GetCreditPeriods(Customer customer) => AgencyCreditPeriods
            .Where(p => p.AgencyId == customer.AgencyId)
            .Select(p => new AgencyCreditPeriodResult { Id = p.Id, Name = p.Name, Days = p.Days })
            .ToList();

        private Trade NewTrade(Customer customer, int buyType, DateTime now, IEnumerable<TradeLine> lines)
        {
            var address = CustomerAddresses.Where(a => a.CustomerId == customer.Id).OrderByDescending(a => a.IsDefault).FirstOrDefault();
            var trade = new Trade
            {
                Id = Trades.Select(t => t.Id).DefaultIfEmpty().Max() + 1,
                CustomerId = customer.Id,
                AgencyId = customer.AgencyId,
                Status = StatusBeingConfirmed,
                SellType = buyType == 1 ? 1 : 0,
                CreateTime = now,
                ReceiverName = customer.Name,
                ReceiverPhone = customer.Mobile,
                ReceiverProvince = address?.Province,
                ReceiverCity = address?.City,
                ReceiverZone = address?.County,
                ReceiverAddress = address?.Address ?? customer.Address,
                Lines = lines.ToList()
            };
            foreach (var line in trade.Lines)
            {
                FindSku(line.SkuId).Sku.Stock -= line.Count;
            }
            trade.DeliveryPrice = GetDeliveryPrice(trade);
            Trades.Add(trade);
            return trade;
        }

        /// <summary>
        /// Free from the agency's free-delivery amount of goods; else the agency's price for the receiver's province,
        /// or its freight charge.
        /// </summary>
        private decimal GetDeliveryPrice(Trade trade)
        {
            var agency = Agencies.First(a => a.Id == trade.AgencyId);
            var goods = trade.SellType == 1 ? 0 : trade.Lines.Sum(l => l.Price * l.Count);
            return goods >= agency.FreeFreightFrom ? 0
                : DeliveryPrices.FirstOrDefault(d => d.AgencyId == agency.Id && string.Equals(d.Province, trade.ReceiverProvince, StringComparison.OrdinalIgnoreCase))?.Price ?? agency.FreightCharge;
        }

        /// <summary>
        /// The customer's voucher (its id) when it can be used now for an order of the price: unused, in its dates, and
        /// the price reaching its least amount; else null.
        /// </summary>
        private VoucherAwardResult FindUsableVoucher(Customer customer, long awardId, decimal price, DateTime now)
        {
            var award = VoucherAwards.FirstOrDefault(a => a.Id == awardId && a.ShopId == customer.Id);
            var voucher = award == null ? null : GetVoucherAward(customer, VoucherReleases.First(r => r.Id == award.VoucherId), now);
            return voucher != null && voucher.AwardStatus == EVoucherAwardStatus.Unused && voucher.UsageStart <= now && price >= voucher.OrderAmount ? voucher : null;
        }

        private static string NewInvoiceId(Trade trade) => $"inv-{trade.Id}-{Guid.NewGuid():N}";
    }
}

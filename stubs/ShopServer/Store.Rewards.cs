// Part of the stand-in for the shop's back end (not in this code): purchase rewards (accumulations) and points.
// A reward runs in periods of its cycle (in days) from its start; in each period what the customer bought of its
// products in its agency's paid orders adds up, and the rules whose target that reaches give their gifts. A period
// still running is underway; one that is over waits while any of its orders is still open, then is finished when
// it reached a target or unfinished when not. The gifts given are kept with the order that brought them. Points
// are the customer's movements: awarded or spent.
using System;
using System.Collections.Generic;
using System.Linq;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;
using Velbetro.Shop.Mobile.ExchangeData.Mall.Data.Accumulations;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace ShopServer
{
    /// <summary>
    /// A purchase reward of an agency: the products that count (SkuIds) and its rules.
    /// </summary>
    public class Accumulation
    {
        public long Id { get; set; }
        public long AgencyId { get; set; }
        public EAccumulationType Type { get; set; }
        public string Name { get; set; }
        public string Explain { get; set; }
        public DateTime Created { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>The days of a period.</summary>
        public int Cycle { get; set; }
        public List<long> SkuIds { get; set; } = new List<long>();
        public List<AccumulationRule> Rules { get; set; } = new List<AccumulationRule>();
    }

    /// <summary>
    /// A target of a reward and its gift: Count of a SKU, or Count vouchers of a voucher release.
    /// </summary>
    public class AccumulationRule
    {
        public long Id { get; set; }
        public decimal LimitMoney { get; set; }
        public EAccumulationGiftType GiftType { get; set; }
        public long SkuId { get; set; }
        public long VoucherReleaseId { get; set; }
        public decimal Count { get; set; }
    }

    /// <summary>
    /// A gift given to a customer for a period of a reward, and the order that brought it.
    /// </summary>
    public class AccumulationGift
    {
        public long AccumulationId { get; set; }
        public long CustomerId { get; set; }
        public DateTime StartDate { get; set; }
        public long GiftTradeId { get; set; }
        public DateTime GiftTime { get; set; }
    }

    /// <summary>
    /// Points awarded to (Reward) or spent by (Deduction) a customer.
    /// </summary>
    public class CreditMovement
    {
        public long CustomerId { get; set; }
        public ECreditType Type { get; set; }
        public int Credit { get; set; }
        public string Memo { get; set; }
        public DateTime CreateTime { get; set; }
    }

    public partial class Store
    {
        private const int CreditPageSize = 10;

        public List<Accumulation> Accumulations { get; set; } = new List<Accumulation>();
        public List<AccumulationGift> AccumulationGifts { get; set; } = new List<AccumulationGift>();
        public List<CreditMovement> CreditMovements { get; set; } = new List<CreditMovement>();

        /// <summary>
        /// A page of the customer's reward periods in the status asked: the rewards of its agency still running
        /// (their current or first period), or the periods over in which it ordered, the latest first.
        /// </summary>
        public List<AccumulationWithAnalysisResult> GetAccumulations(Customer customer, AccumulationListQuery query, DateTime now)
        {
            lock (_lock)
            {
                var periods = GetRewardPeriods(customer, now)
                    .Where(p => p.Status == query.Status)
                    .Select(p => new AccumulationWithAnalysisResult { Accumulation = ToResult(p.Accumulation), Analysis = p.Analysis });
                return GetPage(periods, query.Page, query.Size).Entities;
            }
        }

        /// <summary>
        /// How many of the customer's reward periods are in each status.
        /// </summary>
        public AccumulationCountResult GetAccumulationCount(Customer customer, DateTime now)
        {
            lock (_lock)
            {
                var periods = GetRewardPeriods(customer, now);
                return new AccumulationCountResult
                {
                    UnderwayCount = periods.Count(p => p.Status == EAccumulationCustomerStatus.Underway),
                    WaitCount = periods.Count(p => p.Status == EAccumulationCustomerStatus.Wait),
                    FinishCount = periods.Count(p => p.Status == EAccumulationCustomerStatus.Finish),
                    UnFinishCount = periods.Count(p => p.Status == EAccumulationCustomerStatus.UnFinish)
                };
            }
        }

        /// <summary>
        /// A reward with its rules, gifts and products, and how far the customer got in its period holding the start
        /// date asked; null when the customer's agency has no such reward.
        /// </summary>
        public AccumulationDetailApiResult GetAccumulationDetail(Customer customer, long id, DateTime startDate)
        {
            lock (_lock)
            {
                var accumulation = Accumulations.FirstOrDefault(a => a.Id == id && a.AgencyId == customer.AgencyId);
                if (accumulation == null)
                {
                    return null;
                }
                var index = Math.Max(0, (startDate.Date - accumulation.StartDate).Days / accumulation.Cycle);
                var info = new AccumulationInfoResult
                {
                    RuleInfos = accumulation.Rules.Select(rule => ToRuleInfo(accumulation, rule)).ToList(),
                    JoinSkuInfos = accumulation.SkuIds.Select(skuId =>
                    {
                        var (product, sku) = FindSku(skuId);
                        return new AccumulationJoinProductResult { AccumulationId = accumulation.Id, ProductId = product.Id, SkuId = sku.Id, ProductName = product.Name, SkuName = sku.Name };
                    }).ToList()
                };
                CopyTemplate(accumulation, info);
                return new AccumulationDetailApiResult { AccumulationInfo = info, Analysis = Analyse(customer, accumulation, index) };
            }
        }

        /// <summary>
        /// The customer's points: available (awarded less spent) and awarded in all.
        /// </summary>
        public CreditViewModel GetCreditOverview(Customer customer)
        {
            lock (_lock)
            {
                var movements = CreditMovements.Where(m => m.CustomerId == customer.Id).ToList();
                var awarded = movements.Where(m => m.Type == ECreditType.Reward).Sum(m => m.Credit);
                return new CreditViewModel
                {
                    AvailableCredits = awarded - movements.Where(m => m.Type == ECreditType.Deduction).Sum(m => m.Credit),
                    HistoryCredits = awarded,
                    CustomerNick = customer.Nick
                };
            }
        }

        /// <summary>
        /// The overview with a page (from 0, ten by default) of the customer's point movements of the type asked
        /// (0: all), the latest first, and how many there are.
        /// </summary>
        public CreditViewModel GetCredits(Customer customer, CreditRecordQueryModel query)
        {
            var result = GetCreditOverview(customer);
            lock (_lock)
            {
                var movements = CreditMovements
                    .Where(m => m.CustomerId == customer.Id && (query.Type == 0 || m.Type == query.Type))
                    .OrderByDescending(m => m.CreateTime)
                    .ToList();
                result.Type = query.Type;
                result.TotalRecord = movements.Count;
                result.Credits = GetPage(movements.Select(m => new CreditRecordResult { Type = m.Type, Credit = m.Credit, Memo = m.Memo, CreateTime = m.CreateTime, CustomerNick = customer.Nick, CustomerName = customer.Name, CustomerMobile = customer.Mobile }),
                    query.Page, query.Size > 0 ? query.Size : CreditPageSize).Entities;
                return result;
            }
        }

        private sealed class RewardPeriod
        {
            public Accumulation Accumulation;
            public EAccumulationCustomerStatus Status;
            public AccumulationFinishAnalysisResult Analysis;
        }

        /// <summary>
        /// Each reward of the customer's agency still running, in its current (or first) period, then each period over
        /// in which the customer ordered, the latest first, with its status.
        /// </summary>
        private List<RewardPeriod> GetRewardPeriods(Customer customer, DateTime now)
        {
            var today = now.Date;
            var periods = new List<RewardPeriod>();
            foreach (var accumulation in Accumulations.Where(a => a.AgencyId == customer.AgencyId).OrderBy(a => a.Id))
            {
                var current = Math.Max(0, (today - accumulation.StartDate).Days / accumulation.Cycle);
                if (accumulation.EndDate >= today)
                {
                    periods.Add(new RewardPeriod { Accumulation = accumulation, Status = EAccumulationCustomerStatus.Underway, Analysis = Analyse(customer, accumulation, current) });
                }
                for (var index = 0; index < current && accumulation.StartDate.AddDays(index * accumulation.Cycle) <= accumulation.EndDate; index++)
                {
                    var orders = PeriodTrades(customer, accumulation, index).ToList();
                    if (orders.Count == 0)
                    {
                        continue;
                    }
                    var analysis = Analyse(customer, accumulation, index);
                    var status = orders.Any(t => t.Status != StatusComplete && t.Status != StatusClosed) ? EAccumulationCustomerStatus.Wait
                        : analysis.FinishPrice > 0 ? EAccumulationCustomerStatus.Finish
                        : EAccumulationCustomerStatus.UnFinish;
                    periods.Add(new RewardPeriod { Accumulation = accumulation, Status = status, Analysis = analysis });
                }
            }
            return periods.OrderByDescending(p => p.Status == EAccumulationCustomerStatus.Underway)
                .ThenByDescending(p => p.Status == EAccumulationCustomerStatus.Underway ? -p.Accumulation.Id : p.Analysis.AccumulationStartTime.Ticks)
                .ToList();
        }

        /// <summary>
        /// How far the customer got in a period of a reward: the products that count in its paid orders (waiting for
        /// delivery, delivered or complete) and in those waiting for payment, the highest target reached, the gift given.
        /// </summary>
        private AccumulationFinishAnalysisResult Analyse(Customer customer, Accumulation accumulation, int index)
        {
            var start = accumulation.StartDate.AddDays(index * accumulation.Cycle);
            var trades = PeriodTrades(customer, accumulation, index).ToList();
            decimal Sum(IEnumerable<Trade> some) => some.SelectMany(t => t.Lines).Where(l => accumulation.SkuIds.Contains(l.SkuId)).Sum(l => l.Price * l.Count - l.Discount);
            var price = Sum(trades.Where(t => t.Status == StatusWaitForDeliver || t.Status == StatusDelivered || t.Status == StatusComplete));
            var gift = AccumulationGifts.FirstOrDefault(g => g.AccumulationId == accumulation.Id && g.CustomerId == customer.Id && g.StartDate == start);
            return new AccumulationFinishAnalysisResult
            {
                CustomerId = customer.Id,
                AccumulationId = accumulation.Id,
                AccumulationStartTime = start,
                AccumulationEndTime = start.AddDays(accumulation.Cycle - 1),
                AccumulationPrice = price,
                WaitPayPrice = Sum(trades.Where(t => t.Status == StatusWaitPay)),
                FinishPrice = accumulation.Rules.Where(r => r.LimitMoney <= price).Select(r => r.LimitMoney).DefaultIfEmpty().Max(),
                GiftTime = gift?.GiftTime ?? DateTime.MinValue,
                GiftTradeId = gift?.GiftTradeId ?? 0,
                CustomerName = customer.Name,
                CustomerPhone = customer.Mobile
            };
        }

        /// <summary>
        /// The customer's cash orders (placed, not being confirmed) at the reward's agency made in a period of it.
        /// </summary>
        private IEnumerable<Trade> PeriodTrades(Customer customer, Accumulation accumulation, int index)
        {
            var start = accumulation.StartDate.AddDays(index * accumulation.Cycle);
            var end = start.AddDays(accumulation.Cycle);
            return Trades.Where(t => t.CustomerId == customer.Id && t.AgencyId == accumulation.AgencyId && t.SellType == 0
                && t.Status != StatusBeingConfirmed && t.CreateTime >= start && t.CreateTime < end);
        }

        private AccumulationRuleInfoResult ToRuleInfo(Accumulation accumulation, AccumulationRule rule)
        {
            var info = new AccumulationRuleInfoResult { Id = rule.Id, AccumulationId = accumulation.Id, SkuId = rule.SkuId, LimitMoney = rule.LimitMoney, GiftType = rule.GiftType, Count = rule.Count };
            if (rule.GiftType == EAccumulationGiftType.SpecifyProduct)
            {
                var (product, sku) = FindSku(rule.SkuId);
                info.ProductName = product.Name;
                info.ProductSku = sku.Name;
            }
            else
            {
                var voucher = VoucherReleases.First(v => v.Id == rule.VoucherReleaseId);
                info.VoucherName = voucher.Name;
                info.VoucherValue = voucher.Value;
                info.VoucherTotalCount = voucher.TotalCount;
                info.VoucherAwardCount = voucher.AwardCount;
                info.VoucherUsageStart = voucher.UsageStart;
                info.VoucherUsageEnd = voucher.UsageEnd;
            }
            return info;
        }

        private static AccumulationResult ToResult(Accumulation accumulation)
        {
            var result = new AccumulationResult();
            CopyTemplate(accumulation, result);
            return result;
        }

        private static void CopyTemplate(Accumulation accumulation, AccumulationTemplate template)
        {
            template.Id = accumulation.Id;
            template.AgencyId = accumulation.AgencyId;
            template.Type = accumulation.Type;
            template.Name = accumulation.Name;
            template.Explain = accumulation.Explain;
            template.Created = accumulation.Created;
            template.StartDate = accumulation.StartDate;
            template.EndDate = accumulation.EndDate;
            template.Cycle = accumulation.Cycle;
        }
    }
}

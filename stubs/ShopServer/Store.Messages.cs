// Part of the stand-in for the shop's back end (not in this code): the notices a customer reads (their read state is
// the customer's ReadNoticeIds) and the push messages a customer was sent about its orders, kept per customer.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace ShopServer
{
    /// <summary>
    /// A push message sent to a customer (ToUserId) about one of its orders.
    /// </summary>
    public class PushMessage
    {
        public long Id { get; set; }
        public long ToUserId { get; set; }
        public long AgencyId { get; set; }
        /// <summary>True when sent to the shop's (buyer's) app.</summary>
        public bool BuyerApp { get; set; }
        public int Type { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Content { get; set; }
        public long TradeId { get; set; }
        public DateTime CreateTime { get; set; }
    }

    public partial class Store
    {
        private const int NoticePageSize = 10;

        public List<PushMessage> PushMessages { get; set; } = new List<PushMessage>();

        /// <summary>
        /// A page (from 0) of the notices that reach the customer, the latest first, each new until the customer read it.
        /// </summary>
        public List<NoticeRecordResult> GetNoticePage(Customer customer, int page)
        {
            lock (_lock)
            {
                return GetNotices(customer).OrderByDescending(n => n.CreateTime).Skip(page * NoticePageSize).Take(NoticePageSize)
                    .Select(n => new NoticeRecordResult
                    {
                        Id = n.Id,
                        HeadCId = n.HeadCId,
                        BranchCId = n.BranchCId,
                        AgencyId = n.AgencyId,
                        ReceiverType = n.ReceiverType,
                        ReceiverId = n.ReceiverId,
                        Title = n.Title,
                        Content = n.Content,
                        CreateTime = n.CreateTime,
                        GroupType = n.GroupType,
                        ReceiverName = customer.Nick,
                        IsNew = !customer.ReadNoticeIds.Contains(n.Id)
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// The customer has read the notices (those that reach it). Gives null, or why it cannot.
        /// </summary>
        public string ReadNotices(Customer customer, List<long> ids)
        {
            lock (_lock)
            {
                if (ids == null || ids.Count == 0 || ids.Any(id => !GetNotices(customer).Any(n => n.Id == id)))
                {
                    return "The notice does not exist.";
                }
                customer.ReadNoticeIds.AddRange(ids.Except(customer.ReadNoticeIds).Distinct());
                return null;
            }
        }

        /// <summary>
        /// A page (from 0, twenty by default) of the push messages the customer was sent to the app asked (the shop's or
        /// another), the latest first; each message is the JSON of its title, subtitle, text, order and the customer.
        /// </summary>
        public List<FirebaseMessageResult> GetPushMessages(Customer customer, FirebaseMessageQueryModel query)
        {
            lock (_lock)
            {
                return GetPage(PushMessages.Where(m => m.ToUserId == customer.Id && m.BuyerApp == query.BuyerApp)
                    .OrderByDescending(m => m.CreateTime)
                    .Select(m => new FirebaseMessageResult
                    {
                        Id = m.Id,
                        AgencyId = m.AgencyId,
                        ToUserId = m.ToUserId,
                        BuyerApp = m.BuyerApp,
                        Type = m.Type,
                        CreatedTime = m.CreateTime,
                        Message = JsonConvert.SerializeObject(new FirebaseMessageInfo
                        {
                            Title = m.Title,
                            SubTitle = m.SubTitle,
                            Content = m.Content,
                            TradeId = m.TradeId,
                            CustomerId = customer.Id,
                            Nick = customer.Nick,
                            Name = customer.Name
                        })
                    }), query.Page, query.Size).Entities;
            }
        }
    }
}

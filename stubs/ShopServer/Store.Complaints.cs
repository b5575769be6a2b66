// Part of the stand-in for the shop's back end (not in this code): a customer's complaints to its dealer (agency),
// each waiting (Undone) until the dealer has dealt with it (Done).
using System;
using System.Collections.Generic;
using System.Linq;
using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace ShopServer
{
    public class AgencyComplaint
    {
        public long Id { get; set; }
        public long CustomerId { get; set; }
        public string Content { get; set; }
        public DateTime CreateTime { get; set; }
        public EComplainProgressStatus Progress { get; set; }
    }

    public partial class Store
    {
        public List<AgencyComplaint> AgencyComplaints { get; set; } = new List<AgencyComplaint>();

        /// <summary>
        /// The customer complains to the agency it buys from; the complaint waits to be dealt with. Gives null, or why it cannot.
        /// </summary>
        public string CreateComplaint(Customer customer, string content, DateTime now)
        {
            if (string.IsNullOrWhiteSpace(content))
            {
                return "Please write the complaint.";
            }
            lock (_lock)
            {
                AgencyComplaints.Add(new AgencyComplaint
                {
                    Id = AgencyComplaints.Select(c => c.Id).DefaultIfEmpty().Max() + 1,
                    CustomerId = customer.Id,
                    Content = content.Trim(),
                    CreateTime = now,
                    Progress = EComplainProgressStatus.Undone
                });
                return null;
            }
        }

        /// <summary>
        /// A page (from 0, twenty by default) of the customer's complaints in the status asked (All: every one), the latest first.
        /// </summary>
        public EntitySet<AgencyComplainResult> GetComplaints(Customer customer, EComplainProgressStatus status, int page, int size)
        {
            lock (_lock)
            {
                var complaints = AgencyComplaints
                    .Where(c => c.CustomerId == customer.Id && (status == EComplainProgressStatus.All || c.Progress == status))
                    .OrderByDescending(c => c.CreateTime).ThenByDescending(c => c.Id);
                return GetPage(complaints.Select(ToResult), page, size);
            }
        }

        /// <summary>
        /// The customer's complaint, or null when it has no such complaint.
        /// </summary>
        public AgencyComplainResult GetComplaint(Customer customer, long id)
        {
            lock (_lock)
            {
                var complaint = AgencyComplaints.FirstOrDefault(c => c.Id == id && c.CustomerId == customer.Id);
                return complaint == null ? null : ToResult(complaint);
            }
        }

        private static AgencyComplainResult ToResult(AgencyComplaint complaint) =>
            new AgencyComplainResult { Content = complaint.Content, CreateTime = complaint.CreateTime, CoordinateProgress = complaint.Progress };
    }
}

using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data.AgencyComplains
{
    /// <summary>
    /// A page of the customer's complaints about the agency, by progress status.
    /// </summary>
    public class AgencyComplainListQuery : PageSort
    {
        public EComplainProgressStatus Status { get; set; }
    }
}

/*
 * Daily, weekly or monthly schedule as 1 to 3, labelled by DisbursementScheduleType.Desc.
 */
namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum EDisbursementScheduleType
    {
        Daily = 1,
        Weekly = 2,
        Monthly = 3
    }
}

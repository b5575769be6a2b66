/*
 * BadAttitude is 1 and the rest follow as 2–5, so inserting a member renumbers those after it.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    /// <summary>
    /// 投诉项
    /// </summary>
    public enum EComplaintItem
    {
        BadAttitude = 1,
        StockoutNotAdvanceNotice,
        NotTakeAwayToCorrectPlace,
        NotHandlerCustomerRequest,
        MissendOrOmitProductOrGift
    }
}

/*
 * Numbers the send states of a message: Sending, Success, Fail, SomeFail.
 */
namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    public enum MsgSendStatus
    {
        Sending = 1,

        Success = 2,

        Fail = 3,

        SomeFail= 4
    }
}

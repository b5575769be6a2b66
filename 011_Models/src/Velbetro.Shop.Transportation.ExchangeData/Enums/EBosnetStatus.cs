/*
 * Numbers the SO and DO outcomes from 1 to 6; 0 matches no member.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum EBosnetStatus
    {
        SOSuccess = 1,
        DOSuccess = 2,
        SOFailure = 3,
        DOFailure = 4,
        SOPending = 5,
        DOPending = 6,

        //成功，提交Bosnet数据成功
        //失败，提交Bosnet数据失败
        //Pending，处理中
    }
}

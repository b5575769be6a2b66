/*
 * Approval states with fixed codes 1 to 3, so an unset value of 0 is no state.
 */
namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    /// <summary>
    /// 修改审批状态
    /// </summary>
    public enum EUpdateAuditStatus
    { 
        WaitAudit=1,
        AuditSuccess = 2,
        AuditFail = 3
    }
}

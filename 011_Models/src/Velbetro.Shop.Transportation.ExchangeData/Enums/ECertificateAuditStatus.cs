/*
 * Audit states numbered 1–3; the default value 0 matches no member.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum ECertificateAuditStatus
    {
        WaitAudit = 1,//待审批
        AuditSuccess = 2,//审核通过
        AuditFail = 3//审核不通过
    }
}

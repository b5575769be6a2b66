/*
 * Vehicle input: template fields plus the driver certificate, a flag gating IsDefault and
 * UseByMerchandiser updates, and a flag for clearing images.
 */
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;

public class VehicleParameter : VehicleTemplate
{
    public DriverCertificateParameter DriverCertificate { get; set; }
    /// <summary>
    /// 本字段IsDefault、UseByMerchandiser只负责更新
    /// 此布尔值必须要为TRUE，否则无法生效
    /// </summary>
    public bool UpdateBooleanValue { get; set; }
    public bool ClearImgs { get; set; }
}

using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{   /// <summary>
    /// 配送配置
    /// </summary>
    public class DeliverySettingResult: DeliverySettingTemplate
    {
    }
}

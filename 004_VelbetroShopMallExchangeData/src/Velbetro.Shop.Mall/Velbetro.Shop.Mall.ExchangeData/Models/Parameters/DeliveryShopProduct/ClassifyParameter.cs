using Newtonsoft.Json;

using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 配送店新建编辑分类、品种参数类
    /// </summary>
    [JsonObject]
    public class ClassifyParameter : ClassifyTemplate
    {
    }
}

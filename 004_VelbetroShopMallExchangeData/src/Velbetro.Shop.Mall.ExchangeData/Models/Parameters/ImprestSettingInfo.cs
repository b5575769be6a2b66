/*
 * An imprest setting template together with its detail rows; Details has no initializer, so it can
 * be null.
 */
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class ImprestSettingInfo : ImprestSettingTemplate
    {
        public List<ImprestSettingDetailInfo> Details { get; set; }
    }
}

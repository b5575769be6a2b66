/*
 * Extends IntegralTemplate with the business channel type, whose label EChannelTypeExtentions.Desc
 * can produce.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class IntegralInfo : IntegralTemplate
    {
        /// <summary>
        /// 业务渠道
        /// </summary>
        public EChannelType ChannelType { get; set; }
    }
}

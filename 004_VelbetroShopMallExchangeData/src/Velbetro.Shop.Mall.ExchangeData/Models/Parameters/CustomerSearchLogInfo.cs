/*
 * Adds no members to CustomerSearchLogTemplate and exposes its fields unchanged under this
 * parameter type.
 */
using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class CustomerSearchLogInfo : CustomerSearchLogTemplate
    {
    }
}

/*
 * Adds a status text and an IsActive flag, which starts false, to the category product pricing
 * template.
 */
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class CategoryProductPricingResult: CategoryProductPricingTemplate
    {
        public string Status { get; set; }

        public bool IsActive { get; set; } = false;
    }
}

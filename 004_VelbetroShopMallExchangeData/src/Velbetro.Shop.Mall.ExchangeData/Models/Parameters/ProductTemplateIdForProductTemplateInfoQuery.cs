/*
 * Selects one product template by id, which the constructor requires and stores. With no
 * parameterless constructor, each instance is built with an explicit template id.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class ProductTemplateIdForProductTemplateInfoQuery : BaseProductTemplateAndSkuSelectQuery
    {
        public long ProductTemplateId { get; set; }

        public ProductTemplateIdForProductTemplateInfoQuery(long productTemplateId)
        {
            this.ProductTemplateId = productTemplateId;
        }
    }
}

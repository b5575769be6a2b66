/*
 * Identifies a module within a shelf template to delete, plus the name of the operator.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class DeleteShelfTemplateModuleParameter
    {
        public long TemplateId { get; set; }

        public long ModuleId { get; set; }

        public string Operator { get; set; }
    }
}

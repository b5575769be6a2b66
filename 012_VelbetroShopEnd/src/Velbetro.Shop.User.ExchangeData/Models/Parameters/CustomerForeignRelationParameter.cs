using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// CustomerForeignRelationParameter 
    /// </summary>
    public class CustomerForeignRelationParameter : CustomerForeignRelationTemplate
    {
       
    }

}

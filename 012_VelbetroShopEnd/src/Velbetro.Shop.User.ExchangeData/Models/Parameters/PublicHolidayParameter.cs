using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// PublicHolidayParameter 
    /// </summary>
    public class PublicHolidayParameter : PublicHolidayTemplate
    {
       
    }

}

/*
 * Wraps the single id used to look up a Miaosha.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class GetMiaoshaByIdQueryModel
    {
        public long Id { get; set; }
    }
}

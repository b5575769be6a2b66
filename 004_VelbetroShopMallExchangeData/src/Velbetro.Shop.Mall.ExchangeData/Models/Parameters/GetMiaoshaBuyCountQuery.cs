/*
 * Query by customer id and a list of Miaosha detail ids, used to get buy counts.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class GetMiaoshaBuyCountQuery
    {
        public long CusId { get; set; }
        public List<long> MiaoshaDetailId { get; set; }
    }
}

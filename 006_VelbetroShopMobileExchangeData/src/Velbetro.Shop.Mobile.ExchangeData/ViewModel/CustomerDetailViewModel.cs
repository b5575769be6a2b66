/*
 * Bundles one customer's record with block and shop type lists for a detail view; ImgUrls is a
 * single string, not a list.
 */
using Velbetro.Shop.User.ExchangeData.Models.Results;
using System.Collections.Generic;

namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    public class CustomerDetailViewModel
    {
        public CustomerResult CustomerResult { get; set; }

        public List<BlockResult> Blocks { get; set; }

        public List<ShopTypeResult> ShopTypies { get; set; }

        public string ImgUrls { get; set; }
    }
}

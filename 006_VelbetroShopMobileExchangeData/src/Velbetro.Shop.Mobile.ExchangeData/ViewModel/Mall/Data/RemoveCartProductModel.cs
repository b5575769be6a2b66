using System.Collections.Generic;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    /// <summary>
    /// The cart lines to remove.
    /// </summary>
    public class RemoveCartProductModel
    {
        /// <summary>
        /// The cart line ids (as <see cref="ChangeCarCountModel.CarId"/>).
        /// </summary>
        public List<long> CarIds { get; set; } = new List<long>();
    }
}

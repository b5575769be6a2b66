using System.Collections.Generic;
using ValleLia.Mobile.Forms;
using ValleLia.Xamarin.Controls;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// A SKU of a product in a product list: its stock, price and the quantity to add to the cart
    /// (the SKU popup of <see cref="ProductItemViewModel"/>).
    /// </summary>
    public class SkuItemViewModel : ExtendedBindableObject
    {
        private bool _isChecked;
        private int _buyQuantity;

        public long Id { get; set; }

        public long ProductId { get; set; }

        public string Name { get; set; }

        public bool SkuNameIsNotNull { get; set; }

        /// <summary>
        /// Gets or sets the stock.
        /// </summary>
        public int Quantity { get; set; }

        public int MiniOrderQuantity { get; set; }

        public bool HasMiniOrderQuantity { get; set; }

        public int MinBuyQuantity { get; set; }

        public int MaxBuyQuantity { get; set; }

        public DoubleRange BuyQuantityRange { get; set; }

        public int LimitOrderQuantity { get; set; }

        public int HistoryOrderQuantity { get; set; }

        public decimal Price { get; set; }

        public Color QuantityColor { get; set; }

        public Color QuantityTipColor { get; set; }

        public string QuantityTip { get; set; }

        public bool HasQuantityTip { get; set; }

        /// <summary>
        /// Gets or sets the SKU's purchase limit, shown when <see cref="HasLimitMessage"/>.
        /// </summary>
        public string LimitMessage { get; set; }

        public bool HasLimitMessage { get; set; }

        /// <summary>
        /// Gets or sets the SKU's promotions, shown when <see cref="HasPromotion"/>.
        /// </summary>
        public List<PromotionItemViewModel> PromotionItemViewModels { get; set; }

        public bool HasPromotion { get; set; }

        /// <summary>
        /// Gets or sets whether the SKU is chosen to be added to the cart.
        /// </summary>
        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value);
        }

        /// <summary>
        /// Gets or sets the quantity to add to the cart.
        /// </summary>
        public int BuyQuantity
        {
            get => _buyQuantity;
            set => SetProperty(ref _buyQuantity, value);
        }
    }
}

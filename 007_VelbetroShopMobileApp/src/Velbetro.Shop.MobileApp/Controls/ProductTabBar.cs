/*
 * Builds the bottom bar of the product pages as a two-column grid. The cart button on the left
 * reads its count from the shared cart-count wrapper. The buy button on the right is driven only
 * by the two bindable properties, whose change handlers write straight into the private button.
 */
using System.Windows.Input;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// The bar at the foot of the product pages: the cart with its count (a tap shows the cart tab) and, when the
    /// page gives a <see cref="Command"/>, the button that buys (add to cart), enabled while <see cref="Buyable"/>.
    /// </summary>
    public class ProductTabBar : Grid
    {
        /// <summary>
        /// Enabled state follows Buyable only through this handler; the default false matches the
        /// button's initial IsEnabled, so a bar whose Buyable is never set keeps buy disabled.
        /// </summary>
        public static readonly BindableProperty BuyableProperty = BindableProperty.Create(nameof(Buyable), typeof(bool), typeof(ProductTabBar), false,
            propertyChanged: (b, o, n) => ((ProductTabBar)b)._buy.IsEnabled = (bool)n);
        /// <summary>
        /// Setting a command both attaches it and shows the button; setting it back to null hides
        /// the button again while leaving it attached to nothing.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ProductTabBar), null,
            propertyChanged: (b, o, n) =>
            {
                var bar = (ProductTabBar)b;
                bar._buy.Command = (ICommand)n;
                bar._buy.IsVisible = n != null;
            });

        /// <summary>
        /// Starts hidden and disabled; only the Command and Buyable handlers above ever change
        /// those two states.
        /// </summary>
        private readonly Button _buy = new Button { Text = MobileResources.AddToCart, IsVisible = false, IsEnabled = false };

        public ProductTabBar()
        {
            ColumnSpacing = 0;
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // No column is set, so the cart sits in column 0; it navigates to the cart tab
            // whatever page hosts the bar.
            var cart = new Button { Command = new Command(async () => await NavigationHandler.SetMainPageToCart()) };
            // The source is the shared instance, not the bar's binding context, so the count stays
            // live on any page; e.g. a count of 3 reads as the Cart resource text followed by "
            // (3)".
            cart.SetBinding(Button.TextProperty, new Binding(nameof(TabViewModel.CartCountWrapper.Count),
                stringFormat: MobileResources.Cart + " ({0})", source: TabViewModel.CartCountWrapper.Instance));
            Children.Add(cart);
            _buy.SetDynamicResource(StyleProperty, "BtnPrimary");
            Grid.SetColumn(_buy, 1);
            Children.Add(_buy);
        }

        public bool Buyable
        {
            get => (bool)GetValue(BuyableProperty);
            set => SetValue(BuyableProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}

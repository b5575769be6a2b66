using System;
using System.Threading.Tasks;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// The bar of the four tabs at the foot of a tab's root page (Home, Category, Cart, Center, as
    /// NavigationHandler numbers them); the cart's button shows the cart count. A tap switches to the tab.
    /// </summary>
    public class TabBar : Grid
    {
        /// <param name="currentTab">The tab of the page: "Home", "Category", "Cart" or "Center".</param>
        public TabBar(string currentTab)
        {
            ColumnSpacing = 0;
            AddTab(0, "Home", MobileResources.Mall, () => NavigationHandler.SetMainPageToHome(), currentTab);
            AddTab(1, "Category", MobileResources.Group, NavigationHandler.SetMainPageToCategory, currentTab);
            var cart = AddTab(2, "Cart", MobileResources.Cart, NavigationHandler.SetMainPageToCart, currentTab);
            cart.SetBinding(Button.TextProperty, new Binding(nameof(TabViewModel.CartCountWrapper.Count),
                stringFormat: MobileResources.Cart + " ({0})", source: TabViewModel.CartCountWrapper.Instance));
            AddTab(3, "Center", MobileResources.Mine, NavigationHandler.SetMainPageToCenter, currentTab);
        }

        private Button AddTab(int column, string tab, string title, Func<Task> show, string currentTab)
        {
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            var button = new Button
            {
                Text = title,
                FontAttributes = tab == currentTab ? FontAttributes.Bold : FontAttributes.None,
                Command = new Command(async () => await show())
            };
            Grid.SetColumn(button, column);
            Children.Add(button);
            return button;
        }
    }
}

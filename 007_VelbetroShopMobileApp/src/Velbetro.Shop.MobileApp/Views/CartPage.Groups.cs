using ValleLia.Xamarin.Controls;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class CartPage
    {
        /// <summary>
        /// Gets the template of a mall's group of cart lines (CartGroupListViewModel): the group's header (MyView)
        /// above its lines (the cart-line template).
        /// </summary>
        public DataTemplate CartGroupTemplate => new DataTemplate(() =>
        {
            var lines = new RepeatableStackLayout { Spacing = 0, ItemTemplate = CreateCartItemTemplate() };
            lines.SetBinding(RepeatableStackLayout.ItemsSourceProperty, ".");
            return new StackLayout { Spacing = 0, Children = { new MyView().View, lines } };
        });
    }
}

using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Views;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Controls
{
    /// <summary>
    /// The search box at the top of a page: it shows <see cref="Placeholder"/>, and a tap opens the search page.
    /// </summary>
    public class SearchBar : ContentView
    {
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(SearchBar), null,
            propertyChanged: (b, o, n) => ((Label)((SearchBar)b).Content).Text = (string)n);

        public SearchBar()
        {
            Content = new Label();
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await NavigationHandler.PushAsync(new SearchPage())) });
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }
    }
}

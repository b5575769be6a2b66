using ValleLia.Xamarin.Controls;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// The launch screen: it reads the saved login, then hands over to the tab host (the tabs as NavigationHandler
    /// numbers them: Home, Category, Cart, Center).
    /// </summary>
    public class WelcomePage : ContentPage
    {
        public WelcomePage()
        {
            ClassId = "WelcomePage";
            Content = new Label { Text = MobileResources.Loading, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await App.Instance.CheckLoginStatusCustomize();

            var root = new MultiNavigationPages();
            root.Children.Add(CreateTab(new HomePage()));
            root.Children.Add(CreateTab(new CategoryPage()));
            root.Children.Add(CreateTab(new CartPage()));
            root.Children.Add(CreateTab(new CenterPage()));
            App.Root = root;
            Application.Current.MainPage = root;
        }

        private static NavigationPage CreateTab(Page page)
        {
            var tab = NavigationHandler.GenerateNavigationPage(page);
            tab.Title = page.Title;
            return tab;
        }
    }
}

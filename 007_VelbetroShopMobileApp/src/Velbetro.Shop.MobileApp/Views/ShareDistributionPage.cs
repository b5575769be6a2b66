using Velbetro.Shop.MobileApp.Localizations;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// Where a shared link lands (App(id)), in its plainest form: it shows the shared id and goes on into the app.
    /// </summary>
    public class ShareDistributionPage : ContentPage
    {
        /// <summary>
        /// Shows the shared id as given. OK replaces the whole MainPage with a new WelcomePage, so
        /// this page is not kept.
        /// </summary>
        public ShareDistributionPage(string id)
        {
            ClassId = "ShareDistributionPage";
            Content = new StackLayout
            {
                Children =
                {
                    new Label { Text = id },
                    new Button { Text = MobileResources.OK, Command = new Command(() => Application.Current.MainPage = new WelcomePage()) }
                }
            };
        }
    }
}

/*
 * Page built from its compiled XAML that, once constructed, asks the application-wide page service
 * to pop back.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Data;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TermAndConditionPage : ContentPage
    {
        public TermAndConditionPage ()
        {
            InitializeComponent ();
            // App.Current must implement IPageService, because the as cast gives null otherwise.
            IPageService pageService = App.Current as IPageService;
            pageService.PopBack();
        }
    }
}

/*
 * Cart tab page that builds its XAML, hides its bar when not the top page, and initializes its
 * cart view model on each showing, but only for a signed-in user.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : ValleLia.Xamarin.Controls.TabPage
    {
        public CartPage(bool isTop = true)
        {
            ClassId = PageClassId;
            InitializeComponent();
            if (!isTop)
            {
                Bar.IsVisible = false;
                Initializing = false;
            }
        }

        public override async Task OnShowing()
        {
            if (App.Instance.LoginStatus == Seedwork.LoginStatus.SignedIn)
            {
                // The binding context must be a CartViewModel, or this cast throws.
                await ((ViewModels.CartViewModel)this.BindingContext)?.InitAsync();
            }
        }
    }
}

using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    public partial class RegisterPage : ContentPage
    {
    }
}

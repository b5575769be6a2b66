using ValleLia.Xamarin.Forms;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.User.ExchangeData.Model;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiaoshaListPage : ValleLia.Xamarin.Controls.TabPage
    {
    }
}

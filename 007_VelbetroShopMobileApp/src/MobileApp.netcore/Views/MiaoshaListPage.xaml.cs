
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiaoshaListPage : ValleLia.Xamarin.Controls.TabPage
    {
    }
}

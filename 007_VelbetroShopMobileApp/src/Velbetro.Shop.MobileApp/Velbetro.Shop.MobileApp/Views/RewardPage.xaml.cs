using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ValleLia.Mobile.Forms.Controls;
using ValleLia.Mobile.Forms.Views;
using ValleLia.Xamarin.Controls;
using ValleLia.Xamarin.Controls.Forms;
using ValleLia.Xamarin.Policies;
using ValleLia.Mobile.Forms.Services;
using ValleLia.Xamarin.Controls.Forms.Detail;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardPage : ContentPage
    {
        public RewardPage()
        {
            ClassId = "RewardPage";
            InitializeComponent();
        }
    }
}

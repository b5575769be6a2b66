/*
 * Code-behind whose constructor builds the page from its build-time-compiled XAML markup.
 */
using Xamarin.Forms.Xaml;
using ValleLia.Xamarin.Controls;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CenterPage : TabPage
    {

        public CenterPage()
        {
            // Loads the XAML-declared controls; they stay null until this call runs.
            InitializeComponent();
        }
    }
}

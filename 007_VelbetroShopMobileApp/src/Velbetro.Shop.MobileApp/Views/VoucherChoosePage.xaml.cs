using System.CodeDom.Compiler;
using Xamarin.Forms.Xaml;
namespace Velbetro.Shop.MobileApp.Views {
    [XamlFilePath("Views\\VoucherChoosePage.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VoucherChoosePage : global::Xamarin.Forms.ContentPage {
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.ContentPage voucherChoosePage;
    }
}

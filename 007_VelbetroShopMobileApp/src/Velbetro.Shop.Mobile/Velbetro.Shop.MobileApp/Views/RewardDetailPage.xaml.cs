/*
 * Part of a reward detail page that builds a template showing each bound item's SKU name in a blue
 * label.
 */
using System.Web;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.Mobile.ExchangeData;
using Velbetro.Shop.MobileApp.Request;
using ZXing.Net.Mobile.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardDetailPage : ContentPage
    {
        private string rewardKey = string.Format("RewardKey{0}", string.Empty);

        private DataTemplate CreateSkuNameTemplate()
        {
            // The factory runs once per templated item, so every item gets its own label.
            return new DataTemplate(() =>
            {
                var label = new Label { TextColor = Color.DeepSkyBlue };
                // The path resolves against each item's binding context, so items must expose
                // ProductSkuName.
                label.SetBinding(Label.TextProperty, "ProductSkuName");
                return label;
            });
        }
    }

}

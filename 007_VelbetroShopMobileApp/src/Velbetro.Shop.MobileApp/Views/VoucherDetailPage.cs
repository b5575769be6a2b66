using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Views
{
    /// <summary>
    /// A voucher's details in their plainest form: the voucher asked for. Its details, rules and use
    /// (VoucherDetailViewModel) come with the voucher pages' later issue.
    /// </summary>
    public class VoucherDetailPage : ContentPage
    {
        public VoucherDetailPage(VoucherPageData data)
        {
            ClassId = "VoucherDetailPage";
            Title = MobileResources.Voucher.Trim();
            Content = new Label { Text = $"{MobileResources.Voucher.Trim()} {data.VoucherId}" };
        }
    }
}

/*
 * Holds the data for a screen that shows one of two QR codes, a salesman code and a delivery code,
 * with an integer that picks which one is visible. A segmented control drives the choice through
 * ToggleCommand, which copies the selected segment's value into ShowType. InitAsync fills both
 * code strings with fixed literal values. Changes to all three properties go through SetProperty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using SegmentedControl.FormsPlugin.Abstractions;
using ValleLia.Mobile.Forms.ViewModels;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// 推荐人-二维码图ViewModel
    /// </summary>
    class AgencyQrcodeViewModel : AppViewModelBase
    {
        /// <summary>
        /// Set once in the constructor from GetClient&lt;AppClient&gt;().
        /// </summary>
        private readonly IMobileClient _mobileClient;

        private int _showType;
        private string _salesmanQrCode;
        private string _deliverQrCode;

        /// <summary>
        /// 0=显示业业务员码，其他显示配送人员码
        /// </summary>
        public int ShowType        {
            get => _showType;
            set => SetProperty(ref _showType, value);
        }

        /// <summary>
        /// 业业务员二维码数据
        /// </summary>
        public string SalesmanQrCode
        {
            get => _salesmanQrCode;
            set => SetProperty(ref _salesmanQrCode, value);
        }

        /// <summary>
        /// 配送人员二维码数据
        /// </summary>
        public string DeliverQrCode
        {
            get => _deliverQrCode;
            set => SetProperty(ref _deliverQrCode, value);
        }

        public AgencyQrcodeViewModel()
        {
            _mobileClient = this.GetClient<AppClient>();
        }

        /// <summary>
        /// 模式切换
        /// </summary>
        public ICommand ToggleCommand
        {
            get
            {
                // Each read of the getter builds a new Command instance.
                return new Command(async args =>
                {
                    // Only a ValueChangedEventArgs with a non-null NewValue gets through; any
                    // other argument leaves ShowType unchanged. The unboxing cast throws
                    // InvalidCastException if NewValue holds anything but an int. For example,
                    // picking the second segment gives NewValue 1, which sets ShowType to 1 and so
                    // selects the delivery code.
                    if (args is SegmentedControl.FormsPlugin.Abstractions.ValueChangedEventArgs e && e.NewValue != null)
                    {
                        ShowType = (int)e.NewValue;
                    }
                });
            }
        }
       
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public async Task InitAsync()
        {
            // Nothing is awaited, so the task is already complete when InitAsync returns.
            SalesmanQrCode = "AAA";
            DeliverQrCode = "BBB";
        }

        /// <summary>
        /// Registers no validation rules.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}

// Headless stand-in for ZXing.Net.Mobile.Forms, written from the app's uses: the page that scans a barcode with
// the camera. There is no camera here: the page holds a text field, and the text typed in it, once the return key
// is pressed, is the scanned barcode (a QR code) handed to OnScanResult.
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public delegate void ScanResultDelegate(Result result);

    public class ZXingScannerPage : ContentPage
    {
        readonly Entry _scanned = new Entry { Placeholder = "Scanned text" };

        public ZXingScannerPage()
        {
            Title = "Scan";
            Content = _scanned;
            _scanned.Completed += (sender, e) =>
            {
                if (IsScanning && !string.IsNullOrEmpty(_scanned.Text))
                    OnScanResult?.Invoke(new Result(_scanned.Text, null, null, BarcodeFormat.QR_CODE));
            };
        }

        public event ScanResultDelegate OnScanResult;

        public bool IsScanning { get; set; } = true;
    }
}

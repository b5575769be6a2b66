// Headless stand-in for ZXing.Net.Mobile.Forms, written from the Android head's uses: the platform's Init. The
// barcodes are encoded by the view itself (ZXingBarcodeImageView.cs), so there is nothing to set up.
namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static void Init()
        {
        }
    }
}

// Headless stand-in for ZXing.Net.Mobile.Forms, written from the app's uses: the view that shows a value
// as a barcode. Whenever its value, format or options change, the value is really encoded with ZXing.Net
// into BarcodeMatrix (a value the format cannot hold throws, as ZXing.Net does); no image is drawn.
using ZXing;
using ZXing.Common;
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingBarcodeImageView : Image
    {
        public static readonly BindableProperty BarcodeFormatProperty =
            BindableProperty.Create(nameof(BarcodeFormat), typeof(BarcodeFormat), typeof(ZXingBarcodeImageView), BarcodeFormat.QR_CODE,
                propertyChanged: (b, o, n) => ((ZXingBarcodeImageView)b).Encode());
        public static readonly BindableProperty BarcodeValueProperty =
            BindableProperty.Create(nameof(BarcodeValue), typeof(string), typeof(ZXingBarcodeImageView), null,
                propertyChanged: (b, o, n) => ((ZXingBarcodeImageView)b).Encode());
        public static readonly BindableProperty BarcodeOptionsProperty =
            BindableProperty.Create(nameof(BarcodeOptions), typeof(EncodingOptions), typeof(ZXingBarcodeImageView), null,
                propertyChanged: (b, o, n) => ((ZXingBarcodeImageView)b).Encode(),
                defaultValueCreator: b => new EncodingOptions());

        BitMatrix _barcodeMatrix;

        public BarcodeFormat BarcodeFormat
        {
            get => (BarcodeFormat)GetValue(BarcodeFormatProperty);
            set => SetValue(BarcodeFormatProperty, value);
        }

        public string BarcodeValue
        {
            get => (string)GetValue(BarcodeValueProperty);
            set => SetValue(BarcodeValueProperty, value);
        }

        public EncodingOptions BarcodeOptions
        {
            get => (EncodingOptions)GetValue(BarcodeOptionsProperty);
            set => SetValue(BarcodeOptionsProperty, value);
        }

        // The barcode of the value (null while there is no value).
        public BitMatrix BarcodeMatrix
        {
            get => _barcodeMatrix;
            private set
            {
                _barcodeMatrix = value;
                OnPropertyChanged();
            }
        }

        void Encode()
        {
            // An empty value gives no matrix and is never passed to ZXing.Net, whose writers throw
            // on empty contents.
            if (string.IsNullOrEmpty(BarcodeValue))
            {
                BarcodeMatrix = null;
                return;
            }
            var writer = new BarcodeWriterGeneric { Format = BarcodeFormat, Options = BarcodeOptions ?? new EncodingOptions() };
            BarcodeMatrix = writer.Encode(BarcodeValue);
        }
    }
}

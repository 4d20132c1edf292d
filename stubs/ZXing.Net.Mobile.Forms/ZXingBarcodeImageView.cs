// Stands in for ZXing.Net.Mobile.Forms' ZXingBarcodeImageView: an image showing BarcodeValue encoded as BarcodeFormat.
using Xamarin.Forms;
using ZXing.Common;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingBarcodeImageView : Image
    {
        public BarcodeFormat BarcodeFormat { get; set; }

        public string BarcodeValue { get; set; }

        public EncodingOptions BarcodeOptions { get; set; } = new EncodingOptions();
    }
}

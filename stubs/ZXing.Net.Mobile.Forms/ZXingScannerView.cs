// Stands in for ZXing.Net.Mobile.Forms' ZXingScannerView: the camera view that hands each decoded code to ScanResultCommand.
using System.Windows.Input;
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public static readonly BindableProperty IsScanningProperty = BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);
        public static readonly BindableProperty ScanResultCommandProperty = BindableProperty.Create(nameof(ScanResultCommand), typeof(ICommand), typeof(ZXingScannerView));

        public MobileBarcodeScanningOptions Options { get; set; } = new MobileBarcodeScanningOptions();

        public bool IsScanning
        {
            get => (bool)GetValue(IsScanningProperty);
            set => SetValue(IsScanningProperty, value);
        }

        public ICommand ScanResultCommand
        {
            get => (ICommand)GetValue(ScanResultCommandProperty);
            set => SetValue(ScanResultCommandProperty, value);
        }

        /// <summary>
        /// The camera has no input of its own: a run hands in the code the camera would have decoded.
        /// Only a scanning view sees it.
        /// </summary>
        public void RaiseScanResult(Result result)
        {
            if (IsScanning && ScanResultCommand != null && ScanResultCommand.CanExecute(result))
                ScanResultCommand.Execute(result);
        }
    }
}

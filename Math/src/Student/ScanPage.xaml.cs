/*
 * Hosts a ZXing barcode scanner and a sliding message panel, both driven by the bound
 * ScanPageViewModel. Changes to IsScanning add or remove the scanner view in _grid, and changes to
 * IsMessageListVisible slide the panel in or out. Scanning is switched off when the back button is
 * pressed, when the page disappears, or when App.StateChanged reports the app as not activated.
 * Scan results reach the view model through the ScanResultCommand binding. On Android a
 * near-square camera resolution is chosen, and the scanner height is fitted to its aspect ratio.
 */
using FreshMvvm;
using Xamarin.Forms;
using Math.Shared;
using Math.Shared.Service;
using ZXing.Net.Mobile.Forms;
using System.ComponentModel;
using System.Linq;
using ZXing.Mobile;
using Math.Shared.Interface;

namespace Math.Student
{
    public partial class ScanPage : ContentPage
    {
        ScanPageViewModel _vm;

        ZXingScannerView zxing;

        /// <summary>
        /// Width of the panel strip that stays on screen when the panel is collapsed; it is static,
        /// so every instance shares it.
        /// </summary>
        static double MessageTabWidth;

        public ScanPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            if(Device.RuntimePlatform != Device.iOS)
            {
                _subBtn.IsVisible = true;
            }

            // Example: a safe left margin of 44 gives 34, a tab width of 69 and a left padding of
            // 44. A margin of 0 gives a tab width of 35 and a left padding of 10.
            var safeMarginLeft = MathApp.SafeLeftMargin;
            if (safeMarginLeft > 0)
            {
                safeMarginLeft -= 10;
            }
            MessageTabWidth = 35 + safeMarginLeft;
            _messageOuterFrame.Padding = new Thickness(safeMarginLeft + 10, 8, 10, 8);

            _messageView.WidthRequest = MathApp.ScreenWidth * (Device.Idiom == TargetIdiom.Phone ? 0.5 : 0.4) + MessageTabWidth;
            _messageView.ColumnDefinitions[1].Width = MessageTabWidth;
            // Starts the panel collapsed. With a width of 300 and a tab of 35 the offset is -266,
            // leaving 34 units visible.
            _messageView.TranslationX = -_messageView.WidthRequest + MessageTabWidth - 1;

            InitZxing();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            _vm = BindingContext as ScanPageViewModel;
            // The view model's property changes drive the scanner and the panel in
            // _vm_PropertyChanged.
            _vm.PropertyChanged += _vm_PropertyChanged;

        }

        protected override bool OnBackButtonPressed()
        {
            if (_vm != null)
            {
                _vm.IsScanning = false;
            }
            DependencyService.Get<IMessagingManager>().BackApplication();
            // Returning true consumes the back press, so the page is not popped;
            // IMessagingManager.BackApplication handles it instead.
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (Application.Current as App).StateChanged -= ScanPage_StateChanged;
            (Application.Current as App).StateChanged += ScanPage_StateChanged;
        }

        private void ScanPage_StateChanged(bool activated)
        {
            if (!activated && _vm != null)
            {
                _vm.IsScanning = false;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (Application.Current as App).StateChanged -= ScanPage_StateChanged;
            if (_vm != null)
            {
                _vm.IsScanning = false;
            }
        }

        void _grid_SizeChanged(object sender, System.EventArgs e)
        {
            // Keeps the scanner square at 34% of the grid width, with the tip at 70% of that
            // height.
            zxing.HeightRequest = zxing.WidthRequest = _grid.Width * 0.34;
            _tip.HeightRequest = _grid.Width * 0.34 * 0.7;
        }

        private CameraResolution GetCameraResolution(System.Collections.Generic.List<CameraResolution> availableResolutions)
        {
            // Preference order: the first square resolution 640 to 1000 wide, then the in-range
            // resolution closest to square, then the first one offered.
            var res = availableResolutions.FirstOrDefault(x => x.Width == x.Height && x.Width >= 640 && x.Width <= 1000);
            if (res == null)
            {
                // Starting at 1 skips candidates whose width-to-height ratio is off by 1 or more,
                // such as 2:1. Because the test is strict, ties keep the earlier item.
                double ratioError = 1;
                foreach (var item in availableResolutions)
                {
                    if (item.Width >= 640 && item.Width <= 1000 && item.Height >= 360 && item.Height <= 1000)
                    {
                        var error = System.Math.Abs((double)item.Width / item.Height - 1);
                        if (error < ratioError)
                        {
                            res = item;
                            ratioError = error;
                        }
                    }
                }
            }
            if(res == null)
            {
                res = availableResolutions.FirstOrDefault();
            }
            // Fits the height to the camera aspect. For a grid width of 1000 and 960x720 (ratio
            // 1.333), the view is 340 wide and 255 high.
            if (res.Width != res.Height)
            {
                var ratio = (double)res.Width / res.Height;

                if (res.Width < res.Height)
                {
                    zxing.HeightRequest = _grid.Width * 0.34 * ratio;
                }
                else
                {
                    zxing.HeightRequest = _grid.Width * 0.34 / ratio;
                }
            }
            return res;
        }

        private async void _vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(_vm != null && e.PropertyName == nameof(_vm.IsScanning))
            {
                // The grid's children are changed on the main thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    SetZxingVisible(_vm.IsScanning);
                });                
            }

            if (_vm != null && e.PropertyName == nameof(_vm.IsMessageListVisible))
            {
                // Keeps the panel's vertical offset and slides it only horizontally over 250 ms.
                var top = _messageView.TranslationY;
                if (_vm.IsMessageListVisible)
                {
                    await _messageView.TranslateTo(0, top, 250);
                }
                else
                {
                    await _messageView.TranslateTo(-_messageView.WidthRequest + MessageTabWidth - 1, top, 250);
                }
                
            }
        }

        private void SetZxingVisible(bool visible)
        {
            // Scanning stops before removal. Inserting at index 0 puts the scanner beneath later
            // grid children, and the Contains check avoids a second insertion.
            if (!visible)
            {
                zxing.IsScanning = false;
                _grid.Children.Remove(zxing);
            }
            else if (!_grid.Children.Contains(zxing))
            {
                _grid.Children.Insert(0, zxing);
                zxing.IsScanning = true;
            }
        }

        void InitZxing()
        {
            zxing = new ZXingScannerView()
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 0, 5),
            };
            // Both delays are in milliseconds.
            zxing.Options.InitialDelayBeforeAnalyzingFrames = 200;
            zxing.Options.DelayBetweenContinuousScans = 200;
            if(Device.RuntimePlatform == Device.Android)
            {
                zxing.Options.CameraResolutionSelector = GetCameraResolution;
            }
            
            // The scanner spans two rows and two columns of _grid.
            zxing.SetValue(Grid.RowSpanProperty, 2);
            zxing.SetValue(Grid.ColumnSpanProperty, 2);
            // The path resolves against the page's BindingContext, the view model.
            zxing.SetBinding(ZXingScannerView.ScanResultCommandProperty, "ScanResultCommand");
        }
    }
}

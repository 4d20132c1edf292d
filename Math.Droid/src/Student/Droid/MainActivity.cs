using System;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using Android.Views;
using Android.Widget;
using Math.Shared;
using Math.Shared.Droid;
using Math.Shared.Interface;
using Math.Shared.Service;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Java.IO;
using Math.Student.Droid.Service;
using FFImageLoading.Forms.Platform;
using Rg.Plugins.Popup;
using FFImageLoading.Config;
using FFImageLoading;
using ZXing.Net.Mobile.Forms.Android;

namespace Math.Student.Droid
{
    [Activity(Label = "图解数学学生", Icon = "@drawable/icon", Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Landscape, MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// Screen size is stored in dp. Example: 1920 px at density 3 gives 640 dp.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            MathApp.ScreenWidth = ConvertPixelsToDp(Resources.DisplayMetrics.WidthPixels);
            MathApp.ScreenHeight = ConvertPixelsToDp(Resources.DisplayMetrics.HeightPixels);
            // Sets the base activity's private status bar height to zero, trying both field names,
            // so no gap is left for a status bar in full screen.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                //Fix for the space issue on Samsung devices
                FieldInfo field = typeof(FormsAppCompatActivity).GetField("statusBarHeight", BindingFlags.NonPublic | BindingFlags.Instance);
                if (field == null)
                {
                    field = typeof(FormsAppCompatActivity).GetField("_statusBarHeight", BindingFlags.NonPublic | BindingFlags.Instance);
                }

                field?.SetValue(this, 0);
            }

            // The window flags are set before base.OnCreate, while the window is still being set
            // up.
            Window.AddFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.TurnScreenOn);
            base.OnCreate(bundle);

            // Flags, the image cache and popups are set up before Forms.Init, and every plugin
            // before LoadApplication builds the shared App.
            Forms.SetFlags(new[] { "FastRenderers_Experimental" });
            CachedImageRenderer.Init(true);
            var config = new Configuration
            {
                VerboseLogging = false,
                VerbosePerformanceLogging = false,
                VerboseMemoryCacheLogging = false,
                VerboseLoadingCancelledLogging = false,
            };

            ImageService.Instance.Initialize(config);

            Popup.Init(this, bundle);
            Forms.Init(this, bundle);
            CarouselView.FormsPlugin.Android.CarouselViewRenderer.Init();
            FontManager.Current.RegisterTypeFace("Fonts/Segoe MDL2 Assets.ttf");
            global::ZXing.Net.Mobile.Forms.Android.Platform.Init();
            LoadApplication(new App());
        }
        private int ConvertPixelsToDp(float pixelValue)
        {
            return (int)(pixelValue / Resources.DisplayMetrics.Density);
        }

        /// <summary>
        /// Permission results go to Essentials and to ZXing, so runtime permission requests made by
        /// either one can finish.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            ZXing.Net.Mobile.Android.PermissionsHandler.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnBackPressed()
        {
            // An open popup takes the back press first; the activity only handles back when no
            // popup does.
            Popup.SendBackPressed(() => { base.OnBackPressed(); });
        }
    }
}

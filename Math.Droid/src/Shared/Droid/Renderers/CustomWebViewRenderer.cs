using Android.Content;
using Android.Webkit;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WebView = Xamarin.Forms.WebView;
using Config = Android.Content.Res.Configuration;
using Math.Shared.Control;

[assembly: ExportRenderer(typeof(CustomWebView), typeof(Math.Shared.Droid.Renderers.CustomWebViewRenderer))]
namespace Math.Shared.Droid.Renderers
{
    public class CustomWebViewRenderer : WebViewRenderer
    {
        public CustomWebViewRenderer(Context context) : base(GetFixedContext(context)) { }
        /// <summary>
        /// On API 21 and 22 the web view is built on a fresh configuration context instead of the
        /// activity context.
        /// </summary>
        public static Context GetFixedContext(Context context)
            => Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop && Android.OS.Build.VERSION.SdkInt < Android.OS.BuildVersionCodes.M
            ? context.CreateConfigurationContext(new Config())
            : context;

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            // Moves the unload handler from the old element to the new one, so a reused renderer
            // doesn't keep a handler on a view it no longer shows.
            if (e.OldElement != null)
            {
                (e.OldElement as CustomWebView).Unloading -= NewElement_Unloading;
            }

            if (e.NewElement != null)
            {
                (e.NewElement as CustomWebView).Unloading += NewElement_Unloading;
            }


            if (Control != null)
            {
                Control.Settings.SavePassword = false;
            }

            Android.Webkit.CookieManager cookieManager = Android.Webkit.CookieManager.Instance;
            cookieManager.SetAcceptCookie(true);
            // Clears all web view cookies, then copies in the REST client's cookies for the server
            // domain, so pages open with the same login as the API calls.
            cookieManager.RemoveAllCookie();
            var cookieContainer = RestService.GetCookie();
            var serverCookies = cookieContainer.GetCookies(new System.Uri(CommonConstant.URL_SERVER_DOMAIN));
            var count = serverCookies.Count;
            for (var i = 0; i < count; i++)
            {
                var value = serverCookies[i].Value;
                var domain = serverCookies[i].Domain;
                var name = serverCookies[i].Name;

                cookieManager.SetCookie(domain, name + "=" + value);
            }
        }
        private void NewElement_Unloading()
        {
            // Loads a blank page when the view unloads, so the old page stops running.
            Control?.LoadUrl("about:blank");
        }
    }
}

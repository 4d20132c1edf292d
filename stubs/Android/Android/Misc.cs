// Stands in for the smaller Mono.Android namespaces the app calls or imports: Android.Util (a fixed landscape
// screen, 1920x1080 px at density 3), Android.Net, Android.Provider, Android.Webkit (cookies kept per host),
// Android.Transitions and the framework ids of Android.Resource.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; } = 1920;
        public int HeightPixels { get; set; } = 1080;
        public float Density { get; set; } = 3f;
        public float ScaledDensity { get; set; } = 3f;
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _text;

        Uri(string text)
        {
            _text = text;
        }

        /// <summary>
        /// Joins the parts exactly as given in this stub, unlike Android, which encodes the
        /// scheme-specific part and the fragment.
        /// </summary>
        public static Uri FromParts(string scheme, string ssp, string fragment)
            => new Uri(scheme + ":" + ssp + (fragment == null ? "" : "#" + fragment));

        public override string ToString() => _text;
    }
}

namespace Android.Provider
{
    public class Settings
    {
        public const string ExtraAppPackage = "android.provider.extra.APP_PACKAGE";
        public const string ExtraChannelId = "android.provider.extra.CHANNEL_ID";

        /// <summary>The device has none of the vendors' settings, so every lookup gives the default.</summary>
        public static class Global
        {
            public static int GetInt(ContentResolver cr, string name, int def) => def;
        }
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool SavePassword { get; set; } = true;
    }

    public class WebView : ViewGroup
    {
        public WebView(Context context) : base(context)
        {
        }

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        /// <summary>The last URL loaded.</summary>
        public string Url { get; private set; }

        public virtual void LoadUrl(string url) => Url = url;
    }

    public class CookieManager : Java.Lang.Object
    {
        readonly Dictionary<string, Dictionary<string, string>> _cookies = new Dictionary<string, Dictionary<string, string>>();

        CookieManager()
        {
        }

        public static CookieManager Instance { get; } = new CookieManager();

        /// <summary>
        /// Ignored in this stub: cookies are kept even after false, unlike Android, where false
        /// makes the manager refuse them.
        /// </summary>
        public void SetAcceptCookie(bool accept)
        {
        }

        public void RemoveAllCookie()
        {
            lock (_cookies)
                _cookies.Clear();
        }

        /// <summary>Keeps "name=value" for the host of url (a URL or a bare domain).</summary>
        public void SetCookie(string url, string value)
        {
            // Everything after the first ';' (path, domain, expiry and other attributes) is
            // dropped in this stub, unlike Android, which honours those attributes.
            var pair = value.Split(';')[0];
            int eq = pair.IndexOf('=');
            if (eq <= 0)
                return;
            lock (_cookies)
            {
                if (!_cookies.TryGetValue(Host(url), out var jar))
                    _cookies[Host(url)] = jar = new Dictionary<string, string>();
                jar[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1);
            }
        }

        /// <summary>"name=value; ..." for the host of url, or null when there are none.</summary>
        public string GetCookie(string url)
        {
            lock (_cookies)
                return _cookies.TryGetValue(Host(url), out var jar) && jar.Count > 0
                    ? string.Join("; ", System.Linq.Enumerable.Select(jar, c => c.Key + "=" + c.Value))
                    : null;
        }

        static string Host(string url)
        {
            if (System.Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.Host.Length > 0)
                return uri.Host;
            return url.TrimStart('.').Split('/', ':')[0];
        }
    }
}

namespace Android.Transitions { internal static class NamespaceAnchor { } }

namespace Android
{
    public sealed class Resource
    {
        public sealed class Attribute
        {
            public const int StateChecked = 16842912;
        }

        public sealed class Id
        {
            public const int NavigationBarBackground = 16908336;
        }
    }
}

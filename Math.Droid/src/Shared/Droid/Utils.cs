/*
 * Works out how much bottom space the system navigation bar takes, returning 0 when the device
 * uses gesture navigation or the bar is hidden. Gesture mode is read from a brand-specific global
 * settings key, visibility from the activity's navigation-bar background view, and the height from
 * the framework's navigation_bar_height dimension.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.IO;
using Java.Net;
using Java.Nio;
using Java.Security;
using Java.Security.Cert;

namespace Math.Shared.Droid
{
    public class Utils
    {
        /// <summary>
        /// The context must be an Activity, because it is cast to one before the visibility check.
        /// </summary>
        public static int GetNavigationBarHeightIfRoom(Context context)
        {
            // 华为手机3.0手势的不要处理，因为底部是占了高度的，如果添加了高度就会变成黑边了
            if (NavigationGestureEnabled(context))
            {
                return 0;
            }
            return GetCurrentNavigationBarHeight((Activity)context);
        }

        public static bool NavigationGestureEnabled(Context context)
        {
            // A missing setting reads as 0, which counts as gesture navigation off.
            int val = Settings.Global.GetInt(context.ContentResolver, GetNavigationGestureSettingKey(), 0);
            return val != 0;
        }

        public static string GetNavigationGestureSettingKey()
        {
            // Brand comparison ignores case; an empty or unlisted brand gets the same key as the
            // first listed brand.
            string brand = Build.Brand;
            if (string.IsNullOrEmpty(brand))
            {
                return "navigationbar_is_min";
            }
            if (string.Compare(brand, "HUAWEI", true) == 0)
            {
                return "navigationbar_is_min";
            }
            else if (string.Compare(brand, "XIAOMI", true) == 0)
            {
                return "force_fsg_nav_bar";
            }
            else if (string.Compare(brand, "VIVO", true) == 0)
            {
                return "navigation_gesture_on";
            }
            else if (string.Compare(brand, "OPPO", true) == 0)
            {
                return "navigation_gesture_on";
            }
            else
                return "navigationbar_is_min";
        }

        public static int GetCurrentNavigationBarHeight(Activity activity)
        {
            if (IsNavigationBarShown(activity))
            {
                return GetNavigationBarHeight(activity);
            }
            else
            {
                return 0;
            }
        }

        public static bool IsNavigationBarShown(Activity activity)
        {
            //虚拟键的view,为空或者不可见时是隐藏状态
            View view = activity.FindViewById(Android.Resource.Id.NavigationBarBackground);
            if (view == null)
            {
                return false;
            }
            Android.Views.ViewStates visibility = view.Visibility;
            // Only a Visible view counts as a shown bar.
            if (visibility == ViewStates.Gone || visibility == ViewStates.Invisible)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        //虚拟键高度
        public static int GetNavigationBarHeight(Context context)
        {
            int result = 0;
            // Looks the framework dimension up by name; resourceId is 0 when it does not exist,
            // leaving the result 0. The value is the configured height, not proof the bar is on
            // screen, which is why GetCurrentNavigationBarHeight checks visibility first.
            int resourceId = context.Resources.GetIdentifier("navigation_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = context.Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }
    }
}

/*
 * Renders a Xamarin.Forms label with AutoFitTextView in place of the default native text view,
 * keeping the rest of LabelRenderer's behavior.
 */
using System;
using Android.Runtime;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Math.Shared.Control;
using Math.Shared.Droid;
using Math.Shared.Droid.Renderers;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using Android.Util;
using View = Android.Views.View;

namespace Math.Shared.Droid.Renderers
{
    public class AutoFontSizeRendererDroid : Xamarin.Forms.Platform.Android.LabelRenderer
    {
        public AutoFontSizeRendererDroid(Android.Content.Context context) : base(context)
        {
        }

        protected override TextView CreateNativeControl()
        {
            // LabelRenderer calls this when it builds the native view; AutoFitTextView has to be a
            // TextView to fit the return type.
            return new AutoFitTextView(Context);
        }
    }
}

using System;
using System.ComponentModel;
using Android.Graphics;
using Math.Shared.Control;
using Math.Student.Droid.Service;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;


using Android.App;
using Android.Views;
using Android.Text;
using Android.Transitions;

[assembly: ExportRenderer(typeof(Label), typeof(Math.Student.Droid.FontableLabelRenderer))]
namespace Math.Student.Droid
{
    /// <summary>
    /// Sets the native typeface from FontFamily through FontManager; an empty family falls back to
    /// the default typeface.
    /// </summary>
    public class FontableLabelRenderer : LabelRenderer
    {
        public FontableLabelRenderer(Android.Content.Context context) : base(context)
        { }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
                return;
            if (Element == null)
                return;
            ChangeFont();
        }
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (Control == null)
                return;
            if (Element == null)
                return;
            // Only a FontFamily change reloads the typeface; the base renderer handles every other
            // property.
            if (e.PropertyName == Label.FontFamilyProperty.PropertyName)
            {
                ChangeFont();
            }
        }

        void ChangeFont()
        {
            Control.Typeface = string.IsNullOrEmpty(Element.FontFamily) ? Typeface.Default : FontManager.Current.GetTypeface(Element.FontFamily);
        }
    }
}

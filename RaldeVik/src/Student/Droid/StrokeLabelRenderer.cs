/*
 * Renders the Forms StrokeLabel as a StrokeTextView and keeps the two in step. OnElementChanged
 * creates the native view once, with a black stroke and white text, then pushes text, font size,
 * font family, text colour and stroke colour onto it. OnElementPropertyChanged then re-applies
 * only the property that changed. Shadow settings reach the view through SetStrokeColor and
 * SetHasShadow, because the shadow is drawn in the stroke colour.
 */
using Android.Content;
using Android.Graphics;
using RaldeVik.Student.Droid;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using StrokeLabel = Math.Student.StrokeLabel;
[assembly: ExportRenderer(typeof(StrokeLabel), typeof(StrokeLabelRenderer))]
namespace RaldeVik.Student.Droid
{
    public class StrokeLabelRenderer : ViewRenderer<StrokeLabel, StrokeTextView>
    {
        public StrokeLabelRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<StrokeLabel> e)
        {
            base.OnElementChanged(e);

            if (Control == null)
            {
                SetNativeControl(new StrokeTextView(Context, Android.Graphics.Color.Black, Android.Graphics.Color.White));
            }

            // This runs for every new element, including a replacement element on a control that
            // already exists.
            if (e.NewElement != null)
            {
                SetText();
                SetFontSize();
                SetFontFamily();
                SetTextColor();
                SetStrokeColor();
                Control.Invalidate();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Each change calls only the matching setter, so unrelated properties are not pushed
            // again.
            if (e.PropertyName == Xamarin.Forms.Label.TextProperty.PropertyName)
            {
                SetText();
            }
            else if (e.PropertyName == Xamarin.Forms.Label.FontSizeProperty.PropertyName)
            {
                SetFontSize();
            }
            else if (e.PropertyName == Xamarin.Forms.Label.FontFamilyProperty.PropertyName)
            {
                SetFontFamily();
            }
            else if (e.PropertyName == Xamarin.Forms.Label.TextColorProperty.PropertyName)
            {
                SetTextColor();
            }
            else if (e.PropertyName == StrokeLabel.StrokeColorProperty.PropertyName)
            {
                SetStrokeColor();
            }
            else if (e.PropertyName == StrokeLabel.ShadowWidthProperty.PropertyName)
            {
                SetShadowWidth();
            }
            else if (e.PropertyName == StrokeLabel.HasShadowProperty.PropertyName)
            {
                SetHasShadow();
            }
        }

        private void SetText()
        {
            Control.Text = Element.Text;
        }

        private void SetFontSize()
        {
            Control.TextSize = (float)Element.FontSize;
        }

        private void SetFontFamily()
        {
            // A null or empty family keeps whatever typeface the view already has.
            if (!string.IsNullOrEmpty(Element.FontFamily))
            {
                var tf = Element.Font.ToTypeface();
                Control.SetTypeface(tf, TypefaceStyle.Normal);
            }
        }

        private void SetTextColor()
        {
            Control.SetTextColor(Element.TextColor.ToAndroid());
        }

        private void SetStrokeColor()
        {
            Control.SetStrokeColor(Element.StrokeColor.ToAndroid());
            // The shadow uses the stroke colour, so it is re-applied whenever that colour changes.
            SetShadowWidth();
        }

        private void SetShadowWidth()
        {
            if (Element.HasShadow)
            {
                // Radius 3, with offsets derived from ShadowWidth: a width of 2 gives a shadow
                // shifted 4 right and 3 down. When HasShadow is false nothing changes here, so a
                // shadow is only cleared in SetHasShadow.
                Control.SetShadowLayer(3, Element.ShadowWidth * 2, Element.ShadowWidth * 1.5f, Element.StrokeColor.ToAndroid());
            }
        }

        private void SetHasShadow()
        {
            if (Element.HasShadow)
            {
                SetShadowWidth();
            }
            else
            {
                // A zero radius removes the shadow layer, so the colour passed here is not
                // visible.
                Control.SetShadowLayer(0, 0, 0, Xamarin.Forms.Color.Black.ToAndroid());
            }
        }
    }
}

using System;
using Math.Shared.Control;
using Math.Student.Droid;
using Math.Student.Droid.Service;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

namespace Math.Student.Droid
{
    /// <summary>
    /// Maps StrokeLabel onto a StrokeTextView; each property is pushed to the native view only when
    /// it changes.
    /// </summary>
    public class StrokeLabelRenderer : ViewRenderer<StrokeLabel,StrokeTextView>
    {
        public StrokeLabelRenderer(Android.Content.Context context) : base(context)
        {
            
        }

        protected override void OnElementChanged(ElementChangedEventArgs<StrokeLabel> e)
        {
            base.OnElementChanged(e);

            if (Control == null)
            {
                // Builds the view with stroke 0 and fill 0xFFFFFF; both are overwritten from the
                // element straight after.
                SetNativeControl(new StrokeTextView(Context,0,0xFFFFFF));
            }

            if (e.NewElement != null)
            {
                // Set up all the inner Control's properties based on the Xamarin.Forms "proxy" Label
                SetText();
                SetFontSize();
                SetFontFamily();
                SetTextColor();
                SetStrokeColor();

                Control.Invalidate();
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);



            if (e.PropertyName == Label.TextProperty.PropertyName)
            {
                SetText();
                return;
            }

            if (e.PropertyName == Label.FontSizeProperty.PropertyName)
            {
                SetFontSize();
                return;
            }

            if (e.PropertyName == Label.FontFamilyProperty.PropertyName)
            {
                SetFontFamily();
                return;
            }

            if (e.PropertyName == Label.TextColorProperty.PropertyName)
            {
                SetTextColor();
                return;
            }

            if (e.PropertyName == StrokeLabel.StrokeColorProperty.PropertyName)
            {
                SetStrokeColor();
                return;
            }

            if (e.PropertyName == StrokeLabel.ShadowWidthProperty.PropertyName)
            {
                SetShadowWidth();
                return;
            }

            if (e.PropertyName == StrokeLabel.HasShadowProperty.PropertyName)
            {
                SetHasShadow();
            }
        }

        void SetText()
        {
            Control.Text = Element.Text;
        }

        void SetFontSize()
        {
            // FontSize is passed without a unit, so TextView reads it as sp.
            Control.TextSize = (float)Element.FontSize;
        }

        void SetFontFamily()
        {
            if (!string.IsNullOrEmpty(Element.FontFamily))
            {
                var typeface = FontManager.Current.GetTypeface(Element.FontFamily);
                Control.SetTypeface(typeface, Android.Graphics.TypefaceStyle.Normal);
            }
        }

        void SetTextColor()
        {
            // The colour is kept on the property for the fill pass in OnDraw and also set on the
            // view, so the view's own state matches it.
            Control.TextColor = (int)Element.TextColor.ToAndroid();
            Control.SetTextColor(Element.TextColor.ToAndroid());
        }

        void SetStrokeColor()
        {

            Control.StrokeColor =(int) Element.StrokeColor.ToAndroid();
            // The shadow uses the stroke colour, so a new stroke colour rebuilds the shadow.
            SetShadowWidth();
        }

        void SetShadowWidth()
        {
            if (Element.HasShadow)
            {
                // Radius 3; offsets grow with ShadowWidth. Example: width 2 gives offsets of 4
                // across and 3 down.
                Control.SetShadowLayer(3, Element.ShadowWidth * 2, Element.ShadowWidth * 1.5f, Element.StrokeColor.ToAndroid());
            }
        }

        void SetHasShadow()
        {
            if (Element.HasShadow)
            {
                SetShadowWidth();
            }
            else
            {
                // Radius zero removes the shadow layer.
                Control.SetShadowLayer(0, 0, 0, Color.Black.ToAndroid());
            }
        }
    }
}

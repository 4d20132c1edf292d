/*
 * A Label subclass that adds three bindable properties: StrokeColor, ShadowWidth and HasShadow.
 * The class only stores these values and sets character wrapping, and draws nothing itself.
 */
using System;
using Xamarin.Forms;

namespace Math.Student
{
    public class StrokeLabel : Label
    {
        /// <summary>
        /// The default is opaque white in ARGB hex. The ShadowWidth default is 2, and shadows are
        /// on by default.
        /// </summary>
        public static readonly BindableProperty StrokeColorProperty = BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(StrokeLabel), Color.FromHex("#FFFFFFFF"));
        public static readonly BindableProperty ShadowWidthProperty = BindableProperty.Create(nameof(ShadowWidth), typeof(float), typeof(StrokeLabel), 2f);
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(StrokeLabel), true);

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            // The setter skips equal values and otherwise stores the value through the bindable
            // property. The other two wrappers below follow the same pattern.
            set
            {
                if (StrokeColor == value)
                    return;
                SetValue(StrokeColorProperty, value);
                OnPropertyChanged();
            }
        }

        public float ShadowWidth
        {
            get => (float)GetValue(ShadowWidthProperty);
            set
            {
                if (ShadowWidth == value)
                    return;
                SetValue(ShadowWidthProperty, value);
                OnPropertyChanged();
            }
        }

        public bool HasShadow
        {
            get => (bool)GetValue(HasShadowProperty);
            set
            {
                if (HasShadow == value)
                    return;
                SetValue(HasShadowProperty, value);
                OnPropertyChanged();
            }
        }

        public StrokeLabel() : base()
        {
            // Character wrapping breaks the text at any character, not only between words.
            LineBreakMode = LineBreakMode.CharacterWrap;
        }
    }
}

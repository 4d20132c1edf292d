using Xamarin.Forms;

namespace Math.Shared.Effect
{
    /// <summary>
    /// Settings read by the platform ChangeColorSwitchEffect: track colours for on and off, and
    /// the thumb (null keeps it, "#RRGGBB" tints it, any other text names a drawable).
    /// </summary>
    public static class ChangeColorEffect
    {
        public static readonly BindableProperty TrueColorProperty = BindableProperty.CreateAttached("TrueColor", typeof(Color), typeof(ChangeColorEffect), Color.Default);
        public static readonly BindableProperty FalseColorProperty = BindableProperty.CreateAttached("FalseColor", typeof(Color), typeof(ChangeColorEffect), Color.Default);
        public static readonly BindableProperty ThumbBackgroundProperty = BindableProperty.CreateAttached("ThumbBackground", typeof(string), typeof(ChangeColorEffect), null);

        public static Color GetTrueColor(BindableObject view) => (Color)view.GetValue(TrueColorProperty);
        public static void SetTrueColor(BindableObject view, Color value) => view.SetValue(TrueColorProperty, value);
        public static Color GetFalseColor(BindableObject view) => (Color)view.GetValue(FalseColorProperty);
        public static void SetFalseColor(BindableObject view, Color value) => view.SetValue(FalseColorProperty, value);
        public static string GetThumbBackground(BindableObject view) => (string)view.GetValue(ThumbBackgroundProperty);
        public static void SetThumbBackground(BindableObject view, string value) => view.SetValue(ThumbBackgroundProperty, value);
    }
}

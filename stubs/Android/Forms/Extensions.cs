// Stands in for the Forms platform's Android helpers: colours and fonts as Android takes them, and drawable ids
// looked up by name in the app's generated Resource class.
using System;
using System.Linq;
using System.Reflection;
using Android.Graphics;
using AColor = Android.Graphics.Color;

namespace Xamarin.Forms.Platform.Android
{
    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self) =>
            new AColor(AColor.Argb(Byte(self.A), Byte(self.R), Byte(self.G), Byte(self.B)));

        static int Byte(double component) => (int)System.Math.Round(255 * System.Math.Clamp(component, 0, 1));
    }

    public static class FontExtensions
    {
        public static Typeface ToTypeface(this Font self)
        {
            bool bold = (self.FontAttributes & FontAttributes.Bold) != 0, italic = (self.FontAttributes & FontAttributes.Italic) != 0;
            var style = bold && italic ? TypefaceStyle.BoldItalic : bold ? TypefaceStyle.Bold : italic ? TypefaceStyle.Italic : TypefaceStyle.Normal;
            return Typeface.Create(self.FontFamily, style);
        }
    }

    public static class ResourceManager
    {
        static Type drawable;

        internal static void Init(Assembly app) =>
            drawable = app.GetTypes().FirstOrDefault(t => t.Name == "Drawable" && t.DeclaringType?.Name == "Resource");

        public static int GetDrawableByName(string name) =>
            drawable?.GetField(name, BindingFlags.Public | BindingFlags.Static)?.GetValue(null) as int? ?? 0;
    }
}

// Stands in for Mono.Android's Android.Graphics and .Drawables: colours, paints and typefaces as values; nothing
// is drawn.
using System;
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int _argb;

        public Color(int argb)
        {
            _argb = argb;
        }

        public static Color Black => new Color(unchecked((int)0xFF000000));

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public static Color Green => new Color(unchecked((int)0xFF00FF00));

        public static int Argb(int alpha, int red, int green, int blue)
            => (alpha & 0xFF) << 24 | (red & 0xFF) << 16 | (green & 0xFF) << 8 | (blue & 0xFF);

        public static implicit operator int(Color color) => color._argb;

        public override string ToString() => $"#{(uint)_argb:X8}";
    }

    public class Paint : Java.Lang.Object
    {
        public enum Style
        {
            Fill,
            Stroke,
            FillAndStroke,
        }

        Style _style;

        public Color Color { get; set; } = Color.Black;

        public float StrokeWidth { get; set; }

        public bool FakeBoldText { get; set; }

        public float TextSize { get; set; }

        public Typeface Typeface { get; set; }

        public void SetStyle(Style style) => _style = style;

        public void Set(Paint src)
        {
            _style = src._style;
            Color = src.Color;
            StrokeWidth = src.StrokeWidth;
            FakeBoldText = src.FakeBoldText;
            TextSize = src.TextSize;
            Typeface = src.Typeface;
        }
    }

    public class Canvas : Java.Lang.Object
    {
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    public class Typeface : Java.Lang.Object
    {
        Typeface(string familyName)
        {
            FamilyName = familyName;
        }

        public static Typeface Default { get; } = new Typeface("sans-serif");

        /// <summary>The family name or asset path it was made from.</summary>
        public string FamilyName { get; }

        /// <summary>
        /// The style is ignored in this stub, unlike Android, which gives a bold or italic typeface
        /// for it.
        /// </summary>
        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName);

        /// <summary>
        /// No asset is read in this stub, unlike Android, which loads the font file at the path.
        /// </summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path) => new Typeface(path);
    }

    public static class PorterDuff
    {
        public enum Mode
        {
            Multiply = 13,
        }
    }

    public class Bitmap : Java.Lang.Object
    {
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Decodes nothing and gives an empty bitmap in this stub, unlike Android, which decodes
        /// the resource's image.
        /// </summary>
        public static Bitmap DecodeResource(Resources res, int id) => new Bitmap();
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        /// <summary>The colour and mode of the last SetColorFilter.</summary>
        public Color? FilterColor { get; private set; }

        public PorterDuff.Mode FilterMode { get; private set; }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
            FilterColor = color;
            FilterMode = mode;
        }
    }
}

// Stands in for Mono.Android's Android.Widget and Android.Text: text views keep text, size (px, from sp at the
// device's density), colour and typeface; StaticLayout wraps text by estimated glyph widths.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        readonly TextPaint _paint = new TextPaint();
        string _text = string.Empty;
        // The current text colour, as Android's TextView names it (reached by reflection).
        int mCurTextColor = Color.Black;

        public TextView(Context context) : base(context)
        {
            _paint.TextSize = 14 * Density;
        }

        public TextView(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        float Density => Resources.DisplayMetrics.ScaledDensity;

        public virtual TextPaint Paint => _paint;

        public string Text
        {
            get => _text;
            set
            {
                var old = _text;
                _text = value ?? string.Empty;
                OnTextChanged(new Java.Lang.String(_text), 0, old.Length, _text.Length);
            }
        }

        /// <summary>In pixels; the setter takes sp.</summary>
        public virtual float TextSize
        {
            get => _paint.TextSize;
            set => _paint.TextSize = value * Density;
        }

        public int CurrentTextColor => mCurTextColor;

        public Typeface Typeface
        {
            get => _paint.Typeface;
            set => _paint.Typeface = value;
        }

        public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Left;

        public ImeAction ImeOptions { get; set; }

        public TextUtils.TruncateAt Ellipsize { get; set; }

        public int MaxLines { get; private set; } = int.MaxValue;

        public float LineSpacingMultiplier => 1f;

        public float LineSpacingExtra => 0f;

        public void SetTextSize(ComplexUnitType unit, float size)
            => _paint.TextSize = unit == ComplexUnitType.Px ? size : size * Density;

        public virtual void SetTextColor(Color color)
        {
            mCurTextColor = color;
            _paint.Color = color;
        }

        /// <summary>
        /// The style is ignored in this stub, unlike Android, which fakes bold or italic when the
        /// typeface lacks that style.
        /// </summary>
        public virtual void SetTypeface(Typeface tf, [GeneratedEnum] TypefaceStyle style) => _paint.Typeface = tf;

        public void SetShadowLayer(float radius, float dx, float dy, Color color)
        {
        }

        public void SetSingleLine(bool singleLine) => MaxLines = singleLine ? 1 : int.MaxValue;

        public void SetMaxLines(int maxLines) => MaxLines = maxLines;

        protected virtual void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Text
{
    public class TextPaint : Paint
    {
    }

    public abstract class Layout : Java.Lang.Object
    {
        public enum Alignment
        {
            AlignNormal,
            AlignOpposite,
            AlignCenter,
        }

        public abstract int Height { get; }

        public abstract int LineCount { get; }
    }

    /// <summary>Wraps by estimated widths (CJK glyphs one em, others half an em); line height is 1.2 em times the
    /// spacing multiplier plus the extra.</summary>
    public class StaticLayout : Layout
    {
        readonly int _lines;
        readonly float _lineHeight;

        /// <summary>
        /// align and includepad are ignored in this stub, unlike Android, where includepad adds the
        /// font's top and bottom padding to the height.
        /// </summary>
        public StaticLayout(string source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
        {
            float em = paint.TextSize, x = 0;
            _lines = 1;
            foreach (char c in source ?? string.Empty)
            {
                float w = c >= 0x2E80 ? em : em / 2;
                // Lines break at the exact character that overflows, even mid-word, unlike
                // Android, which breaks at word boundaries where it can.
                if (c == '\n' || (x + w > width && x > 0))
                {
                    _lines++;
                    x = c == '\n' ? 0 : w;
                }
                else
                    x += w;
            }
            _lineHeight = em * 1.2f * spacingmult + spacingadd;
        }

        public override int Height => (int)Math.Ceiling(_lines * _lineHeight);

        public override int LineCount => _lines;
    }

    public static class TextUtils
    {
        public enum TruncateAt
        {
            Start,
            Middle,
            End,
            Marquee,
        }
    }
}

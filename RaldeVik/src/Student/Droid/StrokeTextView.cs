/*
 * Draws outlined text by painting each string twice: first a thick pass in the stroke colour, then
 * a normal pass in the text colour on top. On Android P and older it reuses its own paint and
 * switches the colour through the hidden mCurTextColor field between two base draws. On newer
 * versions it keeps a second, hidden TextView that gets the same text, size, typeface, layout
 * parameters, measure specs and bounds, and draws it first as the outline. Colours and stroke
 * width are kept in fields and read on every OnDraw.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Widget;
using RaldeVik.Student.Droid;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using static Android.Views.ViewGroup;
namespace RaldeVik.Student.Droid
{
    public class StrokeTextView : TextView
    {

        private TextPaint _textPaint;
        /// <summary>
        /// This is static and evaluated once per process, so every instance takes the same drawing
        /// path.
        /// </summary>
        static bool _isCurTextColorEnabled = global::Android.OS.Build.VERSION.SdkInt <= global::Android.OS.BuildVersionCodes.P;
        private TextView _strokeText;
        private Android.Graphics.Color _textColor = Android.Graphics.Color.White;
        private Android.Graphics.Color _strokeColor = Android.Graphics.Color.Black;
        private float _strokeWidth = 5.0f;

        public override LayoutParams LayoutParameters
        {
            get
            {
                return base.LayoutParameters;
            }

            set
            {
                // Only the newer-version path has a second view. Forwarding the value keeps its
                // layout aligned with this one, so the outline sits under the text.
                if (_strokeText != null)
                {
                    _strokeText.LayoutParameters = value;
                }
                base.LayoutParameters = value;
            }
        }

        public override float TextSize
        {
            get
            {
                return base.TextSize;
            }

            set
            {
                if (_strokeText != null)
                {
                    _strokeText.TextSize = value;
                }
                base.TextSize = value;
            }
        }

        /// <summary>
        /// The chained constructor runs first and picks the drawing path, and the colours are
        /// assigned afterwards.
        /// </summary>
        public StrokeTextView(Context context,Android.Graphics.Color strokeColor,Android.Graphics.Color textColor) : this(context, null)
        {
            _textColor = textColor;
            _strokeColor = strokeColor;
        }

        public StrokeTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            if (_isCurTextColorEnabled)
            {
                _textPaint = this.Paint;
            }
            else
            {
                _strokeText = new TextView(context, attrs);
            }
        }

        public StrokeTextView(Context context, IAttributeSet attrs, int defStyle, Android.Graphics.Color strokeColor, Android.Graphics.Color textColor) : base(context, attrs, defStyle)
        {
            _textColor = textColor;
            _strokeColor = strokeColor;

            if (_isCurTextColorEnabled)
            {
                _textPaint = this.Paint;
            }
            else
            {
                _strokeText = new TextView(context, attrs);
            }
        }
        public override void SetTextColor(Android.Graphics.Color color)
        {
            _textColor = color;
            base.SetTextColor(color);
        }

        public void SetStrokeColor(Android.Graphics.Color color)
        {
            _strokeColor = color;
            Invalidate();
        }

        public void SetStrokeWidth(float width)
        {
            _strokeWidth = width;
            Invalidate();
        }

        protected override void OnDraw(Android.Graphics.Canvas canvas)
        {
            if (!_isCurTextColorEnabled)
            {
                if (_strokeText != null)
                {
                    var p = _strokeText.Paint;
                    // With the default width of 5, the outline pass uses 7.5, which widens the
                    // glyphs on all sides before the normal text is drawn over them.
                    p.StrokeWidth = _strokeWidth * 1.5f;
                    p.SetStyle(Android.Graphics.Paint.Style.FillAndStroke);
                    _strokeText.SetTextColor(_strokeColor);
                    // Copying the gravity keeps the outline aligned with this view's own text.
                    _strokeText.Gravity = this.Gravity;
                    _strokeText.Draw(canvas);
                }
            }
            else
            {
                // Outline pass: the stroke colour, a thick FillAndStroke paint and fake bold,
                // drawn by the base TextView.
                setTextColorUseReflection((int)_strokeColor);
                _textPaint.StrokeWidth = this._strokeWidth;
                _textPaint.SetStyle(Android.Graphics.Paint.Style.FillAndStroke);
                _textPaint.FakeBoldText = true;
                base.OnDraw(canvas);

                // Restores the fill settings so the final base draw below paints the text colour
                // over the outline.
                setTextColorUseReflection((int)_textColor);
                _textPaint.StrokeWidth = 0;
                _textPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
                _textPaint.FakeBoldText = false;
            }
            base.OnDraw(canvas);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (!_isCurTextColorEnabled && _strokeText != null)
            {
                // Text is copied only here, so the hidden view catches up at the next measure, and
                // a change triggers a redraw.
                if (_strokeText.Text != Text)
                {
                    _strokeText.Text = Text;
                    this.PostInvalidate();
                }
                _strokeText.Measure(widthMeasureSpec, heightMeasureSpec);
            }
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            if (!_isCurTextColorEnabled && _strokeText != null)
            {
                _strokeText.Layout(left, top, right, bottom);
            }
            base.OnLayout(changed, left, top, right, bottom);
        }

        public override void SetTypeface(Typeface tf, [global::Android.Runtime.GeneratedEnum] TypefaceStyle style)
        {
            if (_strokeText != null)
            {
                _strokeText.SetTypeface(tf, style);
            }
            base.SetTypeface(tf, style);
        }

        /// <summary>
        /// Sets the colour directly instead of calling SetTextColor, because this class's override
        /// would overwrite _textColor with the stroke colour. A failed reflection lookup is
        /// swallowed, and the paint colour is still set below.
        /// </summary>
        private void setTextColorUseReflection(int color)
        {
            try
            {
                global::Java.Lang.Reflect.Field textColorField = Java.Lang.Class.FromType(typeof(Android.Widget.TextView)).GetDeclaredField("mCurTextColor");
                textColorField.Accessible = true;
                textColorField.Set(this, color);
                textColorField.Accessible = false;

            }
            catch (Java.Lang.Exception)
            { }

            _textPaint.Color = new Android.Graphics.Color(color);
        }
        
    }
}

using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Widget;
using Java.Lang.Reflect;

namespace Math.Student.Droid
{
    /// <summary>
    /// Draws the text twice, a thick outline in the stroke colour and then plain fill on top, which
    /// gives outlined text.
    /// </summary>
    public class StrokeTextView : TextView
    {
        TextPaint _textPaint;

        public int TextColor { get; set; }

        public int StrokeColor { get; set; }

        public StrokeTextView(Context context, int strokeColor, int textColor) : base(context)
        {
            _textPaint = Paint;
            TextColor = textColor;
            StrokeColor = strokeColor;
        }

        public StrokeTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _textPaint = Paint;
        }

        public StrokeTextView(Context context, IAttributeSet attrs, int defStyle, int strokeColor, int textColor)
            : base(context, attrs, defStyle)
        {
            _textPaint = Paint;
            TextColor = textColor;
            StrokeColor = strokeColor;
        }

        protected override void OnDraw(Canvas canvas)
        {
            // TextView draws with its own current colour field, not the paint colour, so that
            // field is set by reflection before each pass; if reflection fails, only the paint
            // colour changes.
            setTextColorUseReflection(StrokeColor);
            _textPaint.StrokeWidth = 5;
            _textPaint.SetStyle(Android.Graphics.Paint.Style.FillAndStroke);
            _textPaint.FakeBoldText = true;
            // Pass order matters: the outline goes first so the fill covers its inner half.
            base.OnDraw(canvas);
            setTextColorUseReflection(TextColor);
            _textPaint.StrokeWidth = 0;
            _textPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
            _textPaint.FakeBoldText = false;
            base.OnDraw(canvas);
        }

        private void setTextColorUseReflection(int color)
        {
            try
            {
                Field textColorField = Java.Lang.Class.FromType(typeof(TextView)).GetDeclaredField("mCurTextColor");
                textColorField.Accessible = true;
                textColorField.Set(this, color);
                textColorField.Accessible = false;
            }
            catch (Exception e)
            {

            }
            _textPaint.Color = new Color(color);
        }
    }
}

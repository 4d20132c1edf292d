using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Math.Shared.Control;
using Math.Shared.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AndroidApp = Android.App.Application;

[assembly: ExportRenderer(typeof(AutoFontSizeLabel), typeof(AutoFontSizeRendererDroid))]
namespace Math.Shared.Droid.Renderers
{
    /// <summary>
    /// Shrinks the font one pixel at a time from the largest size until the wrapped text fits the
    /// view height, never going below the minimum size.
    /// </summary>
    public class AutoFitTextView : FormsTextView
    {
        TextPaint testPaint;
        float minTextSize;
        float maxTextSize;
        static float DEFAULT_MIN_TEXT_SIZE = 15f;
        static float DEFAULT_MAX_TEXT_SIZE = 50f;

        public AutoFitTextView(Context context) : base(context)
        {
            Initialise();
        }

        public AutoFitTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialise();
        }

        void Initialise()
        {
            testPaint = new TextPaint();
            testPaint.Set(Paint);
            // TextSize is read in pixels, and RefitText sets the size back in pixels too, so both
            // ends use the same unit.
            this.maxTextSize = this.TextSize;
            //Text size of 0 was crashing
            if (this.maxTextSize <= DEFAULT_MIN_TEXT_SIZE)
            {
                // Any starting size at or under the minimum, including zero, would leave nothing
                // to shrink, so the fit begins from the default maximum of 50 instead.
                this.maxTextSize = DEFAULT_MAX_TEXT_SIZE;
            }
            this.minTextSize = DEFAULT_MIN_TEXT_SIZE;
        }

        /// Re size the font so the specified text fits in the text box
        /// assuming the text box is the specified width.
        internal void RefitText(string text, int textWidth, int textHeight)
        {
            // Before layout the view reports zero width or height; fitting then would measure
            // against no space, so it is skipped.
            if (textWidth > 0 && textHeight > 0)
            {
                int availableWidth = textWidth - this.PaddingLeft - this.PaddingRight;
                int availableHeight = textHeight - this.PaddingBottom - this.PaddingTop;

                //get current scale multipliers
                float spacingMult = this.LineSpacingMultiplier;
                float spacingAdd = this.LineSpacingExtra;

                float targetTextSize = this.maxTextSize;
                testPaint.TextSize = targetTextSize;
                int lineCount = 1;
                while (targetTextSize > minTextSize)
                {
                    StaticLayout layout = new StaticLayout(text, testPaint, availableWidth, Android.Text.Layout.Alignment.AlignNormal, spacingMult, spacingAdd, true);
                    // Height must be strictly less than the space left after padding; a layout
                    // that fills it exactly still shrinks.
                    if (layout.Height < availableHeight)
                    {
                        lineCount = layout.LineCount;
                        break;
                    }
                    targetTextSize--;

                    // Example: with a maximum of 50 and a minimum of 15, at most 35 sizes are
                    // tried before it settles on 15, even if the text still overflows.
                    if (targetTextSize <= this.minTextSize)
                    {
                        targetTextSize = this.minTextSize;
                        break;
                    }

                    testPaint.TextSize = targetTextSize;
                }
                //set the text size
                if (lineCount > 1)
                {
                    this.SetSingleLine(false);
                    this.SetMaxLines(lineCount);
                    this.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
                }
                this.SetTextSize(ComplexUnitType.Px, targetTextSize);
            }
        }

        protected override void OnTextChanged(Java.Lang.ICharSequence text, int start, int before, int after)
        {
            base.OnTextChanged(text, start, before, after);
            // Uses the current size, which is zero before the first layout, so the real fit
            // happens in OnSizeChanged.
            RefitText(text.ToString(), Width, Height);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            if (w != oldw || h != oldh)
            {
                RefitText(Text, w, h);
            }
        }
    }
}

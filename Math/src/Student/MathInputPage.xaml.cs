/*
 * A popup page for typing a math expression on an on-screen keyboard and returning it as text.
 * Tapped key buttons pass their StyleId, parsed as a MathKeyboardInput, to a CSharpMath keyboard
 * model. The model then asks for a redraw, and the SkiaSharp paint handler draws its display and
 * caret. Pad-switch and caps buttons change which pad is visible and rewrite the letter keys'
 * StyleIds. On Enter, the model's LaTeX is turned into plain symbols and given to ResultReturn
 * subscribers, and the popup closes.
 */
using CSharpMath.Editor;
using CSharpMath.Rendering.FrontEnd;
using CSharpMath.SkiaSharp;
using CSharpMath.Structures;
using Math.Shared.Control;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using SkiaSharp.Views.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Math.Student
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MathInputPage : CustomPopupPage
    {
        /// <summary>
        /// Applied to the LaTeX on Enter: each key is replaced by its value, so "3\\times4" becomes
        /// "3×4" and "\\square" placeholders are dropped.
        /// </summary>
        private static readonly Dictionary<string, string> LatexToReplace = new Dictionary<string, string>() { { " ", "" }, { "\\%", "%" }, { "\\pi", "π" }, { "\\times", "×" }, { "\\div", "÷" }, { "\\geq", "≥" }, { "\\leq", "≤" }, { "\\neq", "≠" }, { "\\angle", "∠" }, { "\\square", "" }, };

        private CSharpMath.Rendering.FrontEnd.MathKeyboard _mathKeyboard;

        private CSharpMath.SkiaSharp.MathPainter _painter =
            new CSharpMath.SkiaSharp.MathPainter() { FontSize = 60 };

        public event Action<string> ResultReturn;

        public MathInputPage()
        {
            InitializeComponent();
            // The font size 60 matches the painter's FontSize, so the caret the model draws lines
            // up with the painted formula.
            _mathKeyboard = new CSharpMath.Rendering.FrontEnd.MathKeyboard(60, 800);
            _mathKeyboard.RedrawRequested += (s, e) =>
            {
                // Only marks the canvas dirty; the drawing itself happens in _skView_PaintSurface.
                _skView.InvalidateSurface();
            };

            // Function buttons are skipped here, so only the plain input keys reach CommonTap.
            SetupButtonEvent(_keyContainer);
            _cap.EnableCheck(true, "keyboardCap");
            _cap.TouchesBegan();
        }

        private void _skView_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            // Clears the canvas first so the previous frame's formula and caret don't show
            // through.
            e.Surface.Canvas.Clear();
            CSharpMath.SkiaSharp.MathPainter.DrawDisplay(_painter, _mathKeyboard.Display, e.Surface.Canvas);
            _mathKeyboard.DrawCaret(new SkiaCanvas(e.Surface.Canvas, false), new CSharpMath.Structures.Color(0, 0, 0), CaretShape.IBeam);
        }

        private void CommonTap(object sender, EventArgs e)
        {
            // A StyleId that names no MathKeyboardInput member is ignored, so only keys with a
            // valid name change the expression.
            if (Enum.TryParse((sender as KeyboardButton).StyleId, out MathKeyboardInput result))
            {
                _mathKeyboard.KeyPress(result);
            }
        }

        private void Switch_Tapped(object sender, EventArgs e)
        {
            // The StyleId must be an integer; int.Parse throws on anything else. PadType values
            // other than English and Numbers leave both pads as they are.
            var type = (PadType)int.Parse((sender as KeyboardButton).StyleId);
            switch (type)
            {
                case PadType.English:
                    _nums.IsVisible = false;
                    _en.IsVisible = true;
                    break;

                case PadType.Numbers:
                    _en.IsVisible = false;
                    _nums.IsVisible = true;
                    break;

                default:
                    break;
            }
        }

        private void Caps_Tapped(object sender, EventArgs e)
        {
            bool isCap = _cap.IsChecked;

            foreach (KeyboardButton item in _en.Children)
            {
                if (item.IsFunction)
                    continue;

                // When caps is on, "SmallA" becomes its last character "A"; when off, "A" becomes
                // "SmallA". CommonTap then parses the new name.
                item.StyleId = isCap ? item.StyleId.Last().ToString() : "Small" + item.StyleId;
                item.SetCap(isCap);
            }
        }

        private async void Enter_Clicked(object sender, EventArgs e)
        {
            // With no subscribers, nothing is sent, but the popup still closes at the end.
            if (ResultReturn != null)
            {
                var latex = _mathKeyboard.LaTeX;
                // An empty expression is not reported.
                if (!string.IsNullOrEmpty(latex))
                {
                    var stringBuilder = new StringBuilder(latex);
                    foreach (var item in LatexToReplace)
                    {
                        stringBuilder.Replace(item.Key, item.Value);
                    }
                    ResultReturn(stringBuilder.ToString());
                }
            }
            await PopupNavigation.Instance.PopAsync(false);
        }

        private async void Close_Tapped(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync(false);
        }

        /// <summary>
        /// 给按钮布局设置单击事件
        /// </summary>
        private void SetupButtonEvent(View view)
        {
            if (view is Grid)
            {
                var grid = view as Grid;
                // Recurses only into Grids; buttons inside other layout types are not wired.
                foreach (View item in grid.Children)
                {
                    SetupButtonEvent(item);
                }
            }
            else if (view is KeyboardButton)
            {
                var button = view as KeyboardButton;
                if (!button.IsFunction)
                {
                    button.Tapped += CommonTap;
                }
            }
        }

        private void RedrawCanvas(object sender, EventArgs e)
        {
            // Forces a repaint on request, without changing the expression.
            _skView.InvalidateSurface();
        }
    }
}

/*
 * Shows a text expression as an image. Setting Content converts the text to LaTeX, renders it with
 * a MathPainter and uses the resulting stream as the image source. Focus is tied to a
 * RadioBehavior. SetFocus sets IsOnFocused, and that change sets the behavior's checked state. The
 * behavior's Checked and Unchecked events call back into SetFocus, which sets the background color
 * and raises FocusChanged.
 */
using System;
using Math.Shared.Service;
using static Math.Shared.CommonConstant;
using Xamarin.Forms;
using CSharpMath.SkiaSharp;
using SkiaSharp;
using CSharpMath.Rendering;
using System.IO;
using FFImageLoading.Forms;

namespace Math.Student
{
    public class TitleView : CachedImage
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(string), typeof(TitleView), "", BindingMode.TwoWay,
            propertyChanged: (BindableObject obj, object oldVal, object newVal) =>
            {
                // A null value leaves the current image as it is. An empty string shows the
                // placeholder image instead of rendering.
                if (newVal != null)
                {
                    var view = obj as TitleView;
                    var value = (string)newVal;
                    if (string.IsNullOrEmpty(value))
                    {
                        view.Source = "empty.png";
                        return;
                    }

                    view._painter.LaTeX = TextToLaTex(value);
                    // The painter draws only when the image source asks for the stream, and the
                    // drawing uses whatever LaTeX the painter holds at that time.
                    view.Source = ImageSource.FromStream(() => view._painter.DrawAsStream());
                }
            });

        public static readonly BindableProperty IsOnFocusedProperty = BindableProperty.Create(nameof(IsOnFocused), typeof(bool), typeof(TitleView), false,
            propertyChanged: (BindableObject bindable, object oldVal, object newVal) =>
            {
                // Assumes the first behavior is the RadioBehavior added in the constructor; adding
                // any behavior ahead of it would break this cast.
                var radioBehavior = (bindable as TitleView).Behaviors[0] as RadioBehavior;
                radioBehavior.IsChecked = (bool)newVal;
            });

        /// <summary>
        /// Flag and Editable are plain stored values. Only Editable is read here, and it gates
        /// SetFocus.
        /// </summary>
        public static readonly BindableProperty FlagProperty = BindableProperty.Create(nameof(Flag), typeof(int), typeof(TitleView), 0);
        public static readonly BindableProperty EditableProperty = BindableProperty.Create(nameof(Editable), typeof(bool), typeof(TitleView), true);

        /// <summary>
        /// These colors are applied by SetFocus, or at once by their setters if they match the
        /// current focus state.
        /// </summary>
        Color _focusedColor = Color.LightGreen;
        Color _unfocusedColor = Color.Transparent;

        public event EventHandler<bool> FocusChanged;
        MathPainter _painter = new MathPainter();

        public string Content
        {
            get => (string)GetValue(ContentProperty);
            set
            {
                if (string.Equals(Content, value, StringComparison.Ordinal))
                    return;
                SetValue(ContentProperty, value);
                OnPropertyChanged();
            }
        }

        public bool IsOnFocused
        {
            get => (bool)GetValue(IsOnFocusedProperty);
            set
            {
                if (IsOnFocused == value)
                    return;
                SetValue(IsOnFocusedProperty, value);
                OnPropertyChanged();
            }
        }

        public int Flag
        {
            get => (int)GetValue(FlagProperty);
            set
            {
                if (Flag == value)
                    return;
                SetValue(FlagProperty, value);
                OnPropertyChanged();
            }
        }

        public bool Editable
        {
            get => (bool)GetValue(EditableProperty);
            set
            {
                if (Editable == value)
                    return;
                SetValue(EditableProperty, value);
                OnPropertyChanged();
            }
        }

        public Color FocusColor
        {
            get => _focusedColor;
            set
            {
                if (_focusedColor == value)
                    return;
                _focusedColor = value;
                OnPropertyChanged();
                if (IsOnFocused)
                {
                    BackgroundColor = _focusedColor;
                }
            }
        }

        public Color UnfocusColor
        {
            get => _unfocusedColor;
            set
            {
                if (_unfocusedColor == value)
                    return;
                _unfocusedColor = value;
                OnPropertyChanged();
                if (!IsOnFocused)
                {
                    BackgroundColor = _unfocusedColor;
                }
            }
        }

        public TitleView() : base()
        {
            Source = "empty.png";
            Aspect = Aspect.AspectFit;
            VerticalOptions = LayoutOptions.Fill;
            Margin = new Thickness(2, 5);
            FadeAnimationEnabled = false; // 画像送らないとなぜかFadeAnimationしちゃうので

            // Every TitleView uses the same group name, "TitleView".
            var radioBehavior = new RadioBehavior { GroupName = "TitleView" };
            radioBehavior.Checked += RadioBehavior_Checked;
            radioBehavior.Unchecked += RadioBehavior_Unchecked;
            Behaviors.Add(radioBehavior);
        }

        /// <summary>
        /// Returns without doing anything when Editable is false. This does not apply to writing
        /// IsOnFocused directly. Setting IsOnFocused updates the behavior, and if that raises
        /// Checked or Unchecked, SetFocus is entered again. The equality check in the IsOnFocused
        /// setter keeps this from repeating without end.
        /// </summary>
        public void SetFocus(bool focus)
        {
            if (!Editable)
                return;
            IsOnFocused = focus;
            if (focus)
            {
                BackgroundColor = FocusColor;
                FocusChanged?.Invoke(this, true);
            }
            else
            {
                BackgroundColor = UnfocusColor;
                FocusChanged?.Invoke(this, false);
            }
        }

        /// <summary>
        /// Only the first caret is handled, and only one character after it is braced. For "x^2", i
        /// is 2 and text[2] is '2', so "{" goes in at 2 ("x^{2") and "}" goes in at 4, giving
        /// "x^{2}". "x^23" becomes "x^{2}3". Text with no caret gives i = 0, and a trailing caret
        /// fails the length test, so both are appended unchanged. Text that already has a brace
        /// after the caret is also left unchanged.
        /// </summary>
        public void AddText(string text)
        {
            int i = text.IndexOf('^') + 1;
            if (i > 0 && text.Length > i && text[i] != '{') // 指数を1文字にする
            {
                text = text.Insert(i, "{");
                text = text.Insert(i + 2, "}");
            }
            Content += text;
        }

        public void ClearText()
        {
            // An empty string makes the Content handler show the placeholder image.
            Content = string.Empty;
        }

        private void RadioBehavior_Unchecked(object sender, object e)
        {
            SetFocus(false);
        }

        private void RadioBehavior_Checked(object sender, object e)
        {
            SetFocus(true);
        }
    }
}

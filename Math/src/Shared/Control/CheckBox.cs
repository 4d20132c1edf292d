/*
 * Builds a horizontal box-and-label control whose look comes entirely from its own bindable
 * properties: the label and the box size follow them through bindings with this control as source,
 * while the box colour is set by UpdateBox, which runs on each change of IsChecked, BoxColor or
 * CheckedColor and once from the constructor. A tap gesture on the whole layout flips IsChecked,
 * which in turn triggers UpdateBox.
 */
using Xamarin.Forms;

namespace Math.Shared.Control
{
    /// <summary>
    /// A square box and a label; tapping either toggles IsChecked. The box shows CheckedColor when
    /// checked and BoxColor when not.
    /// </summary>
    public class CheckBox : StackLayout
    {
        /// <summary>
        /// Two-way by default, so a tap that flips IsChecked writes back to a bound view-model
        /// property; any change repaints the box.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay, propertyChanged: UpdateBox);
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(CheckBox), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(CheckBox), Color.Default);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(CheckBox), FontAttributes.None);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(CheckBox), 14d);
        /// <summary>
        /// Changing either colour repaints the box at once, since the colour shown depends on
        /// IsChecked as well.
        /// </summary>
        public static readonly BindableProperty BoxColorProperty = BindableProperty.Create(nameof(BoxColor), typeof(Color), typeof(CheckBox), Color.White, propertyChanged: UpdateBox);
        public static readonly BindableProperty CheckedColorProperty = BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(CheckBox), Color.Black, propertyChanged: UpdateBox);
        /// <summary>
        /// One value drives both width and height, so the box stays square; with the default 10 it
        /// is 10 by 10.
        /// </summary>
        public static readonly BindableProperty BoxSizeProperty = BindableProperty.Create(nameof(BoxSize), typeof(double), typeof(CheckBox), 10d);

        readonly BoxView _box = new BoxView { VerticalOptions = LayoutOptions.Center };

        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public Color BoxColor { get => (Color)GetValue(BoxColorProperty); set => SetValue(BoxColorProperty, value); }
        public Color CheckedColor { get => (Color)GetValue(CheckedColorProperty); set => SetValue(CheckedColorProperty, value); }
        public double BoxSize { get => (double)GetValue(BoxSizeProperty); set => SetValue(BoxSizeProperty, value); }

        public CheckBox()
        {
            Orientation = StackOrientation.Horizontal;
            _box.SetBinding(WidthRequestProperty, new Binding(nameof(BoxSize), source: this));
            _box.SetBinding(HeightRequestProperty, new Binding(nameof(BoxSize), source: this));
            var label = new Label { VerticalOptions = LayoutOptions.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            label.SetBinding(Label.FontAttributesProperty, new Binding(nameof(FontAttributes), source: this));
            label.SetBinding(Label.FontSizeProperty, new Binding(nameof(FontSize), source: this));
            Children.Add(_box);
            Children.Add(label);
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsChecked = !IsChecked) });
            // Property-changed callbacks do not run for default values, so without this call the
            // box would keep BoxView's own colour instead of BoxColor until the first change.
            UpdateBox(this, null, null);
        }

        static void UpdateBox(BindableObject bindable, object oldValue, object newValue)
        {
            var checkBox = (CheckBox)bindable;
            // Reads both colours on each call, so with IsChecked false and BoxColor changed to
            // gray the box turns gray, while the same change while checked leaves it CheckedColor.
            checkBox._box.Color = checkBox.IsChecked ? checkBox.CheckedColor : checkBox.BoxColor;
        }
    }
}

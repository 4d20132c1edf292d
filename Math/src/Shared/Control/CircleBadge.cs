/*
 * Draws a red circular badge with a centred label that shows a count. Setting Number rewrites the
 * label text: values of zero or below leave it blank, and values above MaxNumber show MaxNumber
 * followed by a plus sign. The change callbacks of HideIfZeroOrLess and Number both write
 * IsVisible. FontSize, TextColor and ShowNumber reach the label through bindings made in the
 * constructor, so ShowNumber hides only the label and leaves the circle drawn.
 */
using System;
using Xamarin.Forms;
using XFShapeView;

namespace Math.Shared.Control
{
    public class CircleBadge : ShapeView
    {
        /// <summary>
        /// The callback runs only when the value changes. It shows the badge unless hiding is on
        /// and Number is zero or less. For example, turning hiding on while Number is 0 hides the
        /// badge, and turning it off shows it again whatever Number is.
        /// </summary>
        public static readonly BindableProperty HideIfZeroOrLessProperty = BindableProperty.Create("HideIfZeroOrLess", typeof(Boolean), typeof(CircleBadge), false, BindingMode.TwoWay, null, new BindableProperty.BindingPropertyChangedDelegate(
                (BindableObject bindable, object oldValue, object newValue) =>
                {
                    var input = (Boolean)newValue;
                    var control = bindable as CircleBadge;
                    control.IsVisible = !input || control.Number > 0;
                }));

        public bool HideIfZeroOrLess
        {
            get
            {
                return (bool)GetValue(HideIfZeroOrLessProperty);
            }
            set
            {
                if (this.HideIfZeroOrLess == value)
                {
                    return;
                }
                SetValue(HideIfZeroOrLessProperty, value);
                OnPropertyChanged("HideIfZeroOrLess");
            }
        }

     
       public static readonly BindableProperty ShowNumberProperty = BindableProperty.Create("ShowNumber", typeof(Boolean), typeof(CircleBadge), true, BindingMode.TwoWay, null);

        public bool ShowNumber
        {
            get
            {
                return (bool)GetValue(ShowNumberProperty);
            }
            set
            {
                if (this.ShowNumber == value)
                {
                    return;
                }
                SetValue(ShowNumberProperty, value);
                OnPropertyChanged("ShowNumber");
            }
        }

        /// <summary>
        /// This is a plain field, not a bindable property. Only the Number callback reads it, so a
        /// new MaxNumber reaches the label the next time Number changes.
        /// </summary>
        int _maxnumber = int.MaxValue;
        public int MaxNumber
        {
            get
            {
                return _maxnumber;
            }
            set
            {
                if (_maxnumber == value)
                    return;
                _maxnumber = value;
                OnPropertyChanged("MaxNumber");
            }
        }

        /// <summary>
        /// The change callback derives the label text and visibility. Number 0 or -3 gives empty
        /// text and hides the badge only when HideIfZeroOrLess is set. Number 7 with MaxNumber 99
        /// shows "7", and 150 shows "99+". Any positive value makes the badge visible. The default
        /// is 0 and the callback fires only on a change, so a new badge keeps the label's initial
        /// text until Number first changes.
        /// </summary>
        public static readonly BindableProperty NumberProperty = BindableProperty.Create("Number", typeof(int), typeof(CircleBadge), 0, BindingMode.TwoWay, null, new BindableProperty.BindingPropertyChangedDelegate(
                (BindableObject bindable, object oldValue, object newValue) =>
                {
                    var input = (int)newValue;
                    var control = bindable as CircleBadge;
                    if (input <= 0)
                    {
                        control._label.Text = String.Empty;
                        if (control.HideIfZeroOrLess)
                        {
                            control.IsVisible = false;
                        }
                    }
                    else
                    {
                        control.IsVisible = true;
                        if (input > control.MaxNumber)
                        {
                            // Returns early so the raw number below does not overwrite the capped
                            // text.
                            control._label.Text = control.MaxNumber + "+";
                            return;
                        }
                        control._label.Text = input.ToString();
                    }
                }));

        public int Number
        {
            get
            {
                return (int)GetValue(NumberProperty);
            }
            set
            {
                if (this.Number == value)
                {
                    return;
                }
                SetValue(NumberProperty, value);
                OnPropertyChanged("Number");
            }
        }

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Color), typeof(CircleBadge), Color.White, BindingMode.TwoWay, null);

        public Color TextColor
        {
            get
            {
                return (Color)GetValue(TextColorProperty);
            }
            set
            {
                if (this.TextColor == value)
                {
                    return;
                }
                SetValue(TextColorProperty, value);
                OnPropertyChanged("TextColor");
            }
        }

        /// <summary>
        /// The default is the platform's default label size, evaluated once when the class is
        /// initialised.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(double), typeof(CircleBadge), Device.GetNamedSize(NamedSize.Default, typeof(Label)), BindingMode.TwoWay, null);

        /// <summary>
        /// The converter lets markup give named sizes as well as plain numbers.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get
            {
                return (double)GetValue(FontSizeProperty);
            }
            set
            {
                if (this.FontSize == value)
                {
                    return;
                }
                SetValue(FontSizeProperty, value);
                OnPropertyChanged("FontSize");
            }
        }

        /// <summary>
        /// Zero horizontal and 1.5 vertical margin, used as the default for TextMargin.
        /// </summary>
        static Thickness _labelMargin = new Thickness(0, 1.5);
        public static readonly BindableProperty TextMarginProperty = BindableProperty.Create("TextMargin", typeof(Thickness), typeof(CircleBadge), _labelMargin, BindingMode.TwoWay, null);

        public Thickness TextMargin
        {
            get
            {
                return (Thickness)GetValue(TextMarginProperty);
            }
            set
            {
                if (this.TextMargin == value)
                {
                    return;
                }
                SetValue(TextMarginProperty, value);
                OnPropertyChanged("TextMargin");
            }
        }

        /// <summary>
        /// This instance creates and owns the single label, and the Number callback writes its Text
        /// directly.
        /// </summary>
        Label _label = new Label();
        public CircleBadge()
        {
            ShapeType = ShapeType.Circle;
            Color = Color.Red;
            _label.VerticalTextAlignment = TextAlignment.Center;
            _label.HorizontalTextAlignment = TextAlignment.Center;
            // The bindings use this badge as their source, so later changes to FontSize, TextColor
            // or ShowNumber reach the label with no further code.
            _label.SetBinding(Label.FontSizeProperty, new Binding("FontSize", source: this));
            _label.SetBinding(Label.TextColorProperty, new Binding("TextColor", source: this));
            _label.SetBinding(IsVisibleProperty, new Binding("ShowNumber", source: this));
            Content = _label;
        }
    }
}

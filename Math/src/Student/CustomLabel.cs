/*
 * A Xamarin.Forms label that carries extra state: a bindable integer Flag, two integer
 * coordinates, two double start points, and underline and strike-through toggles. Each setter
 * returns early when the new value equals the current one; otherwise it stores the value and
 * raises a property-changed notification, so listeners hear only real changes. Every constructor
 * turns on word wrapping, and the ones that take text also make it bold and vertically centered.
 */
using System;
using Xamarin.Forms;

namespace Math.Student
{
    public class CustomLabel : Label
    {
        /// <summary>
        /// Flag lives in the bindable-property store rather than a field, so it can be the target
        /// of a data binding; it starts at 0 and binds one way.
        /// </summary>
        public static readonly BindableProperty FlagProperty = BindableProperty.Create(propertyName: nameof(Flag),
                                                                                returnType: typeof(int),
                                                                                declaringType: typeof(CustomLabel),
                                                                                default(int), BindingMode.OneWay);

        public int Flag
        {
            get
            {
                return (int)GetValue(FlagProperty);
            }
            set
            {
                // Compares through the getter, which reads the bindable store.
                if (Flag == value)
                    return;
                SetValue(FlagProperty, value);
                OnPropertyChanged(nameof(Flag));
            }
        }

        int _xx;

        public int XX
        {
            get { return _xx; }
            set
            {
                if (_xx == value)
                    return;

                _xx = value;
                OnPropertyChanged(nameof(XX));
            }
        }

        int _yy;

        public int YY
        {
            get { return _yy; }
            set
            {
                if (_yy == value)
                    return;

                _yy = value;
                OnPropertyChanged(nameof(YY));
            }
        }

        private double _startPositionX = 0;
        public double StartXPoint
        {
            get
            {
                return _startPositionX;
            }
            set
            {
                // Exact double comparison, so any bitwise difference in the value counts as a
                // change and notifies.
                if (_startPositionX == value)
                    return;

                _startPositionX = value;
                OnPropertyChanged(nameof(StartXPoint));
            }
        }

        private double _startPositionY = 0;
        public double StartYPoint
        {
            get
            {
                return _startPositionY;
            }
            set
            {
                if (_startPositionY == value)
                    return;

                _startPositionY = value;
                OnPropertyChanged(nameof(StartYPoint));
            }
        }

        bool _isUnderline;
        public bool IsUnderline
        {
            get
            {
                return _isUnderline;
            }
            set
            {
                if (_isUnderline == value)
                    return;

                _isUnderline = value;
                OnPropertyChanged(nameof(IsUnderline));
            }
        }

        private bool _isStrikeThrough;
        public bool IsStrikeThrough
        {
            get
            {
                return _isStrikeThrough;
            }
            set
            {
                if (_isStrikeThrough == value)
                    return;

                _isStrikeThrough = value;
                OnPropertyChanged(nameof(IsStrikeThrough));
            }
        }

        public CustomLabel()
        {
            // Font, color and weight stay at the Label defaults here.
            LineBreakMode = LineBreakMode.WordWrap;
        }

        /// <summary>
        /// Chains to the three-argument constructor with purple text and the platform's Large named
        /// size for a Label.
        /// </summary>
        public CustomLabel(string text) : this(text, Color.Purple, Device.GetNamedSize(NamedSize.Large, typeof(Label)))
        {
        }

        public CustomLabel(string text, Color textColor, double fontSize)
        {
            Text = text;
            FontSize = fontSize;
            TextColor = textColor;
            FontAttributes = FontAttributes.Bold;
            VerticalOptions = LayoutOptions.Center;
            LineBreakMode = LineBreakMode.WordWrap;
        }

        /// <summary>
        /// The chained constructor runs first and sets Center, so this assignment replaces it.
        /// </summary>
        public CustomLabel(string text, Color textColor, double fontSize, LayoutOptions verticalOptions) : this(text, textColor, fontSize)
        {
            VerticalOptions = verticalOptions;
        }
    }
}

/*
 * Makes a shape view act as a button. On a press it fills with PressColor and can scale itself; on
 * release it restores both, runs Command with CommandParameter and raises Tapped. TouchesBegan
 * stores the current fill in _normalColor, and TouchesEnded and TouchesCancelled put it back, so a
 * press must begin before it ends or is cancelled. After EnableRadio(true), a press checks an
 * attached RadioBehavior instead, and that behaviour's Checked and Unchecked handlers apply or
 * restore the colour and run the command.
 */
using System;
using System.Windows.Input;
using Math.Shared.Interface;
using Math.Shared.Service;
using Xamarin.Forms;
using XFShapeView;

namespace Math.Shared.Control
{
    public class ColorChangableButton : ShapeView, IAnimatableTouch
    {
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create("CommandParameter", typeof(object), typeof(ColorChangableButton), null, BindingMode.TwoWay);

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set
            {
                if (object.Equals(CommandParameter, value))
                    return;
                SetValue(CommandParameterProperty, value);
                OnPropertyChanged("CommandParameter");
            }
        }

        public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(ColorChangableButton), null, BindingMode.TwoWay);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set
            {
                if (object.Equals(Command, value))
                    return;
                SetValue(CommandProperty, value);
                OnPropertyChanged("Command");
            }
        }

        /// <summary>
        /// Color.Default means the fill does not change on a press or check.
        /// </summary>
        public static readonly BindableProperty PressColorProperty = BindableProperty.Create("PressColor", typeof(Color), typeof(ColorChangableButton), Color.Default, BindingMode.TwoWay);

        public Color PressColor
        {
            get
            {
                return (Color)GetValue(PressColorProperty);
            }
            set
            {
                if (this.PressColor == value)
                {
                    return;
                }
                SetValue(PressColorProperty, value);
                OnPropertyChanged("PressColor");
            }
        }

        /// <summary>
        /// True from TouchesBegan until TouchesEnded or TouchesCancelled, and never set while radio
        /// mode is on.
        /// </summary>
        public static readonly BindableProperty IsPressingProperty = BindableProperty.Create("IsPressing", typeof(bool), typeof(ColorChangableButton), false, BindingMode.TwoWay);

        public bool IsPressing
        {
            get
            {
                return (bool)GetValue(IsPressingProperty);
            }
            set
            {
                if (this.IsPressing == value)
                {
                    return;
                }
                SetValue(IsPressingProperty, value);
                OnPropertyChanged("IsPressing");
            }
        }

        /// <summary>
        /// Holds the fill captured before a press or check; release, cancel or uncheck restores it.
        /// </summary>
        Color _normalColor = Color.Default;
       
        bool _autocorner = false;
        /// <summary>
        /// Has an effect only for Box shapes, and only at the next size allocation.
        /// </summary>
        public bool AutoCornerRadius
        {
            get => _autocorner;
            set
            {
                if (_autocorner == value)
                    return;
                _autocorner = value;
                OnPropertyChanged("AutoCornerRadius");
            }
        }

        /// <summary>
        /// Raised after Command on release or check, with CommandParameter in the event args.
        /// </summary>
        public event EventHandler Tapped;
        double _scaleFactor = 1.0;
        /// <summary>
        /// Scale used while pressed, where 1 means no animation. For example, 0.9 shrinks the
        /// button to 90% over 65 ms, and it grows back on release.
        /// </summary>
        public double ScaleFactor
        {
            get
            {
                return _scaleFactor;
            }
            set
            {
                if (_scaleFactor == value)
                    return;
                _scaleFactor = value;
                OnPropertyChanged("ScaleFactor");
            }
        }

        /// <summary>
        /// Exists only while radio mode is on. TouchesBegan dereferences it when _enableRadio is
        /// set, so EnableRadio changes both together.
        /// </summary>
        RadioBehavior _radioBehavior;
        bool _enableRadio = false;

        public ColorChangableButton() : base()
        {
            Effects.Add(new Math.Shared.Effect.AnimatableButtonEffect());
        }

        /// <summary>
        /// The group is applied only when the behaviour is first created. A later call with another
        /// group keeps the existing one, unless radio mode was disabled in between, which discards
        /// the behaviour.
        /// </summary>
        public void EnableRadio(bool set, string group = "")
        {
            _enableRadio = set;
            SetRadioBehavior(set, group);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Half the height rounds the ends fully; for example, a height of 40 gives a radius of
            // 20.
            if (this.ShapeType == ShapeType.Box && AutoCornerRadius)
            {
                this.CornerRadius = (float)(height / 2.0);
            }
        }
        
        public virtual void TouchesBegan()
        {
            // A disabled button ignores every touch phase, so colour, scale and IsPressing stay as
            // they were.
            if (!IsEnabled)
            {
                return;
            }
            // In radio mode a press only checks the behaviour. Colour and command handling move to
            // the Checked handler, and release and cancel do nothing.
            if (_enableRadio)
            {
                this._radioBehavior.IsChecked = true;
                return;
            }
            IsPressing = true;
            _normalColor = Color;
            if (PressColor != Color.Default)
                this.Color = PressColor;
            if (ScaleFactor != 1)
            {
                this.ScaleTo(ScaleFactor, 65, Easing.CubicInOut);
            }
        }

        public virtual void TouchesCancelled()
        {
            if (!IsEnabled)
            {
                return;
            }
            if (_enableRadio)
            {
                return;
            }

            IsPressing = false;
            this.Color = _normalColor;
            
            if (ScaleFactor != 1)
            {
                this.ScaleTo(1, 65, Easing.CubicInOut);
            }
        }

        /// <summary>
        /// Declared async void so it can await the scale-back, which means Command and Tapped run
        /// after the 65 ms animation when ScaleFactor is not 1.
        /// </summary>
        public virtual async void TouchesEnded(Xamarin.Forms.Element sender)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (_enableRadio)
            {
                return;
            }

            IsPressing = false;
            this.Color = this._normalColor;
            
            if (ScaleFactor != 1)
            {
                await this.ScaleTo(1, 65, Easing.CubicInOut);
            }
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
            // The event's sender is the element passed in by the caller, not necessarily this
            // button.
            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }

        void SetRadioBehavior(bool set,string group="")
        {
            if (set)
            {
                if (this._radioBehavior == null)
                {
                    this._radioBehavior = new RadioBehavior() { GroupName = group };
                    this._radioBehavior.Checked += _radioBehavior_Checked;                    
                    this._radioBehavior.Unchecked += _radioBehavior_Unchecked;
                }
                // Removing before adding keeps the behaviour attached only once when radio mode is
                // enabled repeatedly.
                this.Behaviors.Remove(this._radioBehavior);
                this.Behaviors.Add(this._radioBehavior);
            }
            else
            {
                // Detaches the handlers before dropping the behaviour so the discarded instance no
                // longer changes this button.
                if (this._radioBehavior != null)
                {
                    this._radioBehavior.Checked -= _radioBehavior_Checked;                    
                    this._radioBehavior.Unchecked -= _radioBehavior_Unchecked;
                    this.Behaviors.Remove(this._radioBehavior);                    
                }
                this._radioBehavior = null;
            }
        }

        void _radioBehavior_Unchecked(object sender, object e)
        {
            Color = _normalColor;
        }

        void _radioBehavior_Checked(object sender, object e)
        {
            // Captures the fill before PressColor is applied so that the Unchecked handler can
            // restore it.
            this._normalColor = this.Color;
            if (PressColor != Color.Default)
                this.Color = PressColor;
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
            // Here the sender is the button the radio behaviour is attached to.
            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }
}

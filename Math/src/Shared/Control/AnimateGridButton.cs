/*
 * Grid-based control that behaves as a button: a press shrinks it to ScaleFactor and a release
 * restores scale 1, then the bound Command runs if CanExecute allows, and the Tapped event fires
 * with CommandParameter. On Android the constructor wires a TapGestureRecognizer to TappedCommand,
 * which plays both halves of the animation on one tap. On other platforms it adds
 * AnimatableButtonEffect instead, and the IAnimatableTouch methods split the work into press,
 * cancel and release. Every path checks IsEnabled first, so a disabled control neither animates
 * nor invokes anything.
 */
using Math.Shared.Effect;
using Math.Shared.Interface;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Math.Shared.Control
{
    public class AnimateGridButton : Grid, IAnimatableTouch
    {
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(AnimateGridButton), propertyChanged: null);

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set
            {
                // Bindings set the value through SetValue directly, so this equality check and the
                // explicit notification run only when code assigns the property.
                if (object.Equals(CommandParameter, value)) return;
                SetValue(CommandParameterProperty, value);
                OnPropertyChanged(nameof(CommandParameter));
            }
        }

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(AnimateGridButton), propertyChanged: null);

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set
            {
                if (object.Equals(Command, value)) return;
                SetValue(CommandProperty, value);
                OnPropertyChanged(nameof(Command));
            }
        }

        /// <summary>
        /// A new Command is built on each read, and the constructor reads it once. ContinueWith
        /// returns a Task that wraps the scale-back task, so the await ends once the return to
        /// scale 1 has started rather than when it completes.
        /// </summary>
        public ICommand TappedCommand => new Command(async o =>
        {
            if (!IsEnabled)
                return;

            await this.ScaleTo(ScaleFactor, 65, Easing.CubicInOut).ContinueWith(x => this.ScaleTo(1, 65, Easing.CubicInOut));
            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);

            Tapped?.Invoke(this, new TappedEventArgs(CommandParameter));
        });

        public event EventHandler Tapped;

        public AnimateGridButton()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                var tapGesture = new TapGestureRecognizer { Command = TappedCommand };
                GestureRecognizers.Add(tapGesture);
            }
            else
            {
                Effects.Add(new AnimatableButtonEffect());
            }
        }

        double _scaleFactor = 0.8;

        public double ScaleFactor
        {
            get { return _scaleFactor; }
            set
            {
                if (_scaleFactor == value)
                    return;

                _scaleFactor = value;
                OnPropertyChanged(nameof(ScaleFactor));
            }
        }

        public virtual void TouchesBegan()
        {
            if (!IsEnabled)
                return;

            this.ScaleTo(ScaleFactor, 65, Easing.CubicInOut);
        }

        public virtual void TouchesCancelled()
        {
            if (!IsEnabled)
                return;

            this.ScaleTo(1, 65, Easing.CubicInOut);
        }

        public virtual async void TouchesEnded(Element sender)
        {
            if (!IsEnabled)
                return;

            await this.ScaleTo(1, 65, Easing.CubicInOut);
            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);

            // The sender here is the element passed in, while TappedCommand passes this control.
            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }
}

/*
 * An image control that shrinks while pressed and springs back on release, then runs its bound
 * command and raises Tapped. The touch methods drive it, and each first checks IsEnabled, so a
 * disabled control neither animates nor fires. Command and CommandParameter are bindable
 * properties, so they can be bound like built-in button commands.
 */
using System.Windows.Input;
using FFImageLoading.Forms;
using Math.Shared.Effect;
using Math.Shared.Interface;
using Xamarin.Forms;

namespace Math.Shared.Control
{
    public class AnimateImageButton : CachedImage, IAnimatableTouch
    {
        public event System.EventHandler Tapped;

        /// <summary>
        /// Scale used while pressed; 0.8 shrinks the image to 80% of its size.
        /// </summary>
        private double _scaleFactor = 0.8;

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(propertyName: "CommandParameter", 
            returnType: typeof(object),
            declaringType: typeof(AnimateImageButton));

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(propertyName: "Command", 
            returnType: typeof(ICommand),
            declaringType: typeof(AnimateImageButton));
        
        public object CommandParameter
        { 
            get => GetValue(CommandParameterProperty);
            set
            {
                // The equality check skips SetValue and the extra change notification when the
                // value is unchanged.
                if (Equals(CommandParameter, value))
                    return;
                
                SetValue(CommandParameterProperty, value);
                OnPropertyChanged();
            }
        }

        public ICommand Command
        {
            get {return (ICommand) GetValue(CommandProperty);} 
            set
            {
                if (Equals(Command, value))
                    return;
                
                SetValue(CommandProperty, value);
                OnPropertyChanged();
            }
        }

        public AnimateImageButton()
        {
            // The effect is added in the constructor, so every instance gets it.
            Effects.Add(new AnimatableButtonEffect());
        }

        public double ScaleFactor
        {
            get => _scaleFactor;
            set
            {
                if (_scaleFactor == value) 
                    return;
                _scaleFactor = value;
                OnPropertyChanged();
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
            // Awaiting the restore means the command and Tapped fire only after the image is back
            // at full size.
            await this.ScaleTo(1, 65, Easing.CubicInOut);
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
            // Tapped fires even when Command is null or CanExecute returns false, and it passes
            // the given sender rather than this control.
            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }
}

using System;
using Android.Views;
using Math.Shared.Droid.Effect;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Math.Shared.Interface;
using System.Linq;
using Math.Shared.Effect;

[assembly: ExportEffect(typeof(Math.Shared.Droid.Effect.AnimatableButtonEffect), "AnimatableButtonEffect")]
namespace Math.Shared.Droid.Effect
{
    /// <summary>
    /// Passes native touch events to the element's IAnimatableTouch methods so it can animate press
    /// and release.
    /// </summary>
    public class AnimatableButtonEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            // Layouts have no native Control, so the container takes the touch handler instead.
            var target = (Control == null) ? Container : Control;
            var effect = Element.Effects.FirstOrDefault(e => e is Math.Shared.Effect.AnimatableButtonEffect);
            if (effect != null&&target!= null)
            {
                target.Touch += View_Touch;
            }
        }

        protected override void OnDetached()
        {
            var view = (Control == null) ? Container : Control;
            
            if (view != null)
            {
                try { view.Touch -= View_Touch; } catch (Exception ex) { System.Console.WriteLine(ex); }
            }
        }
        void View_Touch(object sender, Android.Views.View.TouchEventArgs e)
        {
            var animatableTouch = Element as IAnimatableTouch;
            if (animatableTouch == null)
                return;

            switch (e.Event.ActionMasked)
            {
                case MotionEventActions.Down:
                    animatableTouch.TouchesBegan();
                    break;
                case MotionEventActions.Up:
                    animatableTouch.TouchesEnded(Element);
                    break;
                // Move is ignored so dragging inside the view doesn't cancel the press; every
                // action not listed cancels it.
                case MotionEventActions.Move:
                    break;
                case MotionEventActions.Cancel:
                default:
                    animatableTouch.TouchesCancelled();
                    break;
            }
        }
    }
}

/*
 * Turns raw Android touch events on a view into calls on the Forms element's IAnimatableTouch
 * methods, but only when that element carries a Math.Shared.Effect.AnimatableButtonEffect.
 * OnAttached subscribes View_Touch to the native control, or to the container when there is no
 * control, and OnDetached removes the handler from whichever view that same choice gives.
 */
using Android.Views;
using RaldeVik.Shared.Droid.Effect;
using Math.Shared.Interface;
using System;
using System.Linq;
using Xamarin.Forms.Platform.Android;
// Not exported: Math.Shared.Droid.Effect.AnimatableButtonEffect serves "Math.AnimatableButtonEffect".
namespace RaldeVik.Shared.Droid.Effect
{
    public class AnimatableButtonEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            var controlView = Control == null ? this.Container : this.Control;
            var animatableEffect = this.Element.Effects.FirstOrDefault(e => e is Math.Shared.Effect.AnimatableButtonEffect);
            // Both conditions must hold, so an element without the shared effect never gets a
            // touch handler.
            if (animatableEffect != default && controlView != null)
            {
                controlView.Touch += View_Touch;
            }
        }
        protected override void OnDetached()
        {
            var controlView = Control == null ? this.Container : this.Control;
            if (controlView != null)
            {
                try
                {
                    controlView.Touch -= View_Touch;
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex);
                }
            }
        }

        private void View_Touch(object sender, View.TouchEventArgs e)
        {
            // This is checked on every event, so an element that does not implement
            // IAnimatableTouch gets no callbacks even though the handler is attached.
            if (!(Element is IAnimatableTouch animatableTouch))
            {
                return;
            }
            switch (e.Event.ActionMasked)
            {
                case MotionEventActions.Down:
                    animatableTouch.TouchesBegan();
                    break;
                case MotionEventActions.Up:
                    animatableTouch.TouchesEnded(this.Element);
                    break;
                case MotionEventActions.Move:
                    break;
                case MotionEventActions.Cancel:
                // Cancel and every action not listed above, such as a second finger's PointerDown,
                // end in TouchesCancelled, while Move is ignored.
                default:
                    animatableTouch.TouchesCancelled();
                    break;
            }
        }
    }
}

using Android.Graphics;
using Android.Util;
using Android.Widget;
using Math.Shared.Control;
using Math.Shared.Droid.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using System;
using System.Linq;
using AndroidX.AppCompat.Widget;
using Math.Shared.Effect;

[assembly: ResolutionGroupName("Math")]
[assembly: ExportEffect(typeof(Math.Shared.Droid.Effects.ChangeColorSwitchEffect),"ChangeColorSwitchEffect")]
namespace Math.Shared.Droid.Effects
{
    /// <summary>
    /// Colours the switch track by state, checked or not, and tints or replaces the thumb.
    /// </summary>
    public class ChangeColorSwitchEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            //取得Android原生对象
            var effect = Element.Effects.FirstOrDefault(e => e is Math.Shared.Effect.ChangeColorSwitchEffect);
            if (effect != null)
            {
                //变更颜色
                Xamarin.Forms.Color trueColor = ChangeColorEffect.GetTrueColor(Element);
                Xamarin.Forms.Color falseColor = ChangeColorEffect.GetFalseColor(Element);
                var backgroundStyle = ChangeColorEffect.GetThumbBackground(Element);
                var switchControl = this.Control as SwitchCompat;
                // The empty state set matches any state, so it has to come after StateChecked to
                // act as the unchecked colour.
                switchControl.TrackTintList = new Android.Content.Res.ColorStateList
                (
                    new int[][] {
                    new int[] { Android.Resource.Attribute.StateChecked },
                    new int[] { }
                    },
                    new int[] {
                    trueColor.ToAndroid(),
                    falseColor.ToAndroid(),
                    }
                        );
                // With no thumb style the thumb is multiplied by white, which keeps its own
                // colour.
                if (backgroundStyle == null)
                {
                    switchControl.ThumbDrawable.SetColorFilter(Android.Graphics.Color.White, PorterDuff.Mode.Multiply);
                    return;
                }
                // A value starting with "#" is read as a hex tint; any other value is taken as a
                // drawable resource name and replaces the thumb.
                if (backgroundStyle.StartsWith("#"))
                {
                    switchControl.ThumbDrawable.SetColorFilter(Xamarin.Forms.Color.FromHex(backgroundStyle).ToAndroid(), PorterDuff.Mode.Multiply);
                }
                else
                {
                   switchControl.ThumbDrawable = global::Android.App.Application.Context.GetDrawable(ResourceManager.GetDrawableByName(backgroundStyle));
                }
            }

        }
        protected override void OnDetached()
        {
        }
    }
}

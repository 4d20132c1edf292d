 /*
  * Recolours a native SwitchCompat from three attached properties read through
  * Math.Shared.Effect.ChangeColorEffect. TrueColor and FalseColor tint the track for the checked
  * and unchecked states, and ThumbBackground styles the thumb. All of this runs once in
  * OnAttached, and only when the element carries a Math.Shared.Effect.ChangeColorSwitchEffect.
  */
 using System;
 using System.Linq;
 using Android.App;
 using Android.Content.Res;
 using Android.Graphics;
 using AndroidX.AppCompat.Widget;
 using RaldeVik.Shared.Droid.Effects;
 using Xamarin.Forms.Platform.Android;
 using RaldeVik.Shared;
 //自定义Android效果需要将ExportEffect应用到GroupName和EffectName属性
// Not exported: Math.Shared.Droid.Effects.ChangeColorSwitchEffect serves "Math.ChangeColorSwitchEffect".
namespace RaldeVik.Shared.Droid.Effects
{
    public class ChangeColorSwitchEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            var effect = Element.Effects.FirstOrDefault(e => e is Math.Shared.Effect.ChangeColorSwitchEffect);
            if (effect != null)
            {
                //获取Forms上的属性
                var trueColor = Math.Shared.Effect.ChangeColorEffect.GetTrueColor(Element);
                var falseColor = Math.Shared.Effect.ChangeColorEffect.GetFalseColor(Element);
                var thumbBackground = Math.Shared.Effect.ChangeColorEffect.GetThumbBackground(Element);

                var switchView = Control as SwitchCompat;
                // Android uses the first state set that matches. The checked entry must therefore
                // come before the empty set, because the empty set matches any state and acts as
                // the fallback.
                switchView.TrackTintList = new ColorStateList(
                    new int[][]
                    {
                    new[] { Android.Resource.Attribute.StateChecked }, // Checked
                    new int[0],                                       // Default
                    },
                    new[]
                    {
                    (int)trueColor.ToAndroid(),// Checked
                    (int)falseColor.ToAndroid(),                    // Default
                    });

                //对滑块开关按钮头块设置按钮颜色
                if (thumbBackground == null)
                {
                    // Multiplying by white leaves the thumb drawable's own colours unchanged.
                    switchView.ThumbDrawable.SetColorFilter(Android.Graphics.Color.White, PorterDuff.Mode.Multiply);
                }
                else if (thumbBackground.StartsWith("#"))
                {
                    // A value starting with "#" is parsed as a hex colour and multiplied into the
                    // existing thumb drawable.
                    switchView.ThumbDrawable.SetColorFilter(Xamarin.Forms.Color.FromHex(thumbBackground).ToAndroid(), PorterDuff.Mode.Multiply);
                }
                else
                {
                    // Any other value is taken as a drawable resource name, and that drawable
                    // replaces the thumb outright instead of tinting it.
                    switchView.ThumbDrawable = Android.App.Application.Context.GetDrawable(ResourceManager.GetDrawableByName(thumbBackground));
                }
            }
        }

        /// <summary>
        /// Nothing is undone here, so the track tint and thumb stay as they were set.
        /// </summary>
        protected override void OnDetached()
        {
        }
    }
}

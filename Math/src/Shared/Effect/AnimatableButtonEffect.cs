/*
 * RoutingEffect whose ID names the platform effect to resolve, plus the ID strings that both
 * routing effects pass to their base.
 */
using System;
using Xamarin.Forms;

namespace Math.Shared.Effect
{
    public class AnimatableButtonEffect : RoutingEffect
    {
        public AnimatableButtonEffect() : base(EffectIds.AnimatableButtonEffect) { }
    }

    public class EffectIds
    {
        public static string AnimatableButtonEffect = "Math.AnimatableButtonEffect";
        public static string ChangeColorSwitchEffect = "Math.ChangeColorSwitchEffect";
    }
}

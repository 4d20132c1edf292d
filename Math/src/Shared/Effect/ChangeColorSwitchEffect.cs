/*
 * RoutingEffect resolved through the ChangeColorSwitchEffect ID in EffectIds.
 */
using System;
using Xamarin.Forms;

namespace Math.Shared.Effect
{
    public class ChangeColorSwitchEffect : RoutingEffect
    {
        public ChangeColorSwitchEffect() : base(EffectIds.ChangeColorSwitchEffect) { }
    }
}

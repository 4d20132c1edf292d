/*
 * Lets shared code force landscape or portrait on whichever activity is current and later restore
 * the orientation saved by the last ForceLandscape. The saved value lives in one field, so
 * ForceLandscape and ForcePreScreenOrientation are meant to be called in pairs.
 */
using System;
using Android.App;
using Android.Content.PM;
using Math.Shared.Interface;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(Math.Shared.Droid.ScreenOrientationManager))]
namespace Math.Shared.Droid
{
    public class ScreenOrientationManager : IScreenOrientationManager
    {
        private Activity GetActivity()
        {
            return Xamarin.Essentials.Platform.CurrentActivity;
        }

        /// <summary>
        /// Starts unspecified, so restoring before any ForceLandscape lets the system choose.
        /// </summary>
        private ScreenOrientation _orientation = ScreenOrientation.Unspecified;

        /// <summary>
        /// 强制切换至横屏
        /// </summary>
        public void ForceLandscape()
        {
            // Saves the previous request before overriding it; calling this twice in a row saves
            // Landscape itself, so a later restore stays in landscape.
            _orientation = GetActivity().RequestedOrientation;
            GetActivity().RequestedOrientation = ScreenOrientation.Landscape;
        }

        /// <summary>
        /// 切换回竖屏
        /// </summary>
        public void ForcePortrait()
        {
            // Leaves the saved value alone, so a restore after this returns to whatever
            // ForceLandscape last saved.
            GetActivity().RequestedOrientation = ScreenOrientation.Portrait;
        }

        /// <summary>
        /// 切换到上次的屏幕方向
        /// </summary>
        public void ForcePreScreenOrientation()
        {
            // The activity is looked up again on each call, so the saved value can end up applied
            // to a different activity than the one it came from; the check skips assigning an
            // unchanged value.
            if (GetActivity().RequestedOrientation != _orientation)
                GetActivity().RequestedOrientation = _orientation;
        }
        public void ForceUnknownOrientation()
        {
        }

        public bool LockScreenOrientation { get; set; } = true;

        public void ForceOrientation(object ori)
        {
        }
    }
}

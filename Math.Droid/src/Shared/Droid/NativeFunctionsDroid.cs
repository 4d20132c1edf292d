/*
 * Gives shared code camera permission handling for the barcode scanner and the installed app's
 * version name.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Math.Shared.Interfaces;
using Xamarin.Essentials;
using Application = Android.App.Application;
using Build = Android.OS.Build;

[assembly: Xamarin.Forms.Dependency(typeof(Math.Shared.Droid.NativeFunctionsDroid))]
namespace Math.Shared.Droid
{
    public class NativeFunctionsDroid : INativeFunctions
    {
        /// <summary>
        /// Prompts only when permission is not yet granted; returns true only if the final status
        /// is Granted, so any other status gives false.
        /// </summary>
        public async Task<bool> RequestZxingPermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.Camera>();

            if (status != PermissionStatus.Granted)
            {
                status = await Permissions.RequestAsync<Permissions.Camera>();
            }

            return status == PermissionStatus.Granted;
        }

        public String AppVersionName()
        {
            // Reads versionName from the package info; flag 0 asks for no extra data.
            return Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;
        }

        /// <summary>
        /// Only checks: unlike RequestZxingPermission it never shows a prompt.
        /// </summary>
        public async Task<bool> GetZxingPermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.Camera>();

            return status == PermissionStatus.Granted;
        }
    }
}

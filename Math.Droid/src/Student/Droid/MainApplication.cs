using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Math.Shared.Droid;
using Xamarin.Essentials;
using Xamarin.Forms;
using Math.Shared.Interface;
using Math.Shared;
using Math.Shared.Service;

namespace Math.Student.Droid
{
    [Application]
    public class MainApplication : Android.App.Application
    {
        public MainApplication(IntPtr handle, JniHandleOwnership transer)
            : base(handle, transer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // Removing the handler before adding it keeps a single registration if OnCreate runs
            // again.
            AndroidEnvironment.UnhandledExceptionRaiser -= StoreLogger;
            AndroidEnvironment.UnhandledExceptionRaiser += StoreLogger;
            Platform.Init(this);
            DroidMessagingManager.Setup();
        }
        public override void OnTerminate()
        {
            base.OnTerminate();
            DependencyService.Get<IMessagingManager>().Release();
        }

        /// <summary>
        /// Releases messaging first, then sends a crash report to the server and blocks until it is
        /// done, so the report goes out before the process ends.
        /// </summary>
        private void StoreLogger(object sender, RaiseThrowableEventArgs e)
        {
            DependencyService.Get<IMessagingManager>().Release();
            var dict = new Dictionary<string, string>();
            dict.Add("data", e.Exception.Message + "\n" + e.Exception.StackTrace);
            dict.Add("platform", "A");
            dict.Add("type", "0");
            // The user id is empty when no one is logged in.
            dict.Add("user_id", MathApp.LoginInfo == null ? string.Empty : MathApp.LoginInfo.Id);
            dict.Add("device_base", Android.OS.Build.Board);
            dict.Add("device_id", Android.OS.Build.Id);
            dict.Add("device_brand", Android.OS.Build.Brand);
            dict.Add("device_model", Android.OS.Build.Model);
            dict.Add("device_cpu", Android.OS.Build.CpuAbi);
            dict.Add("device_display", Android.OS.Build.Display);
            dict.Add("version_code", Android.OS.Build.VERSION.Sdk);
            dict.Add("version_name", Android.OS.Build.VERSION.Codename);
            RestService.SendRequest(dict, "account", "exception", false, null, true).Wait();
        }
    }
}

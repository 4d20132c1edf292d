using FreshMvvm;
using Math.Shared.Interface;
using Math.Shared.Model;
using Math.Shared.Service;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Math.Shared
{
    /// <summary>
    /// Base of the app: the session, the screen size the platform reports, the popup-capable
    /// navigation of every page model, and the way back to the login page.
    /// </summary>
    public abstract class MathApp : Application
    {
        public static LoginInfo LoginInfo { get; set; }

        /// <summary>
        /// Screen size in dp, set by the platform before the app is created.
        /// </summary>
        public static double ScreenWidth { get; set; }
        public static double ScreenHeight { get; set; }

        /// <summary>
        /// Left inset of a notch; nothing sets it on Android, so it stays 0.
        /// </summary>
        public static double SafeLeftMargin { get; set; }

        private bool _relogining;

        protected MathApp()
        {
            FreshPageModelResolver.CoreMethodsFactory = (page, pageModel) => new PopupablePageModelCoreMethods(page, pageModel);
        }

        public abstract void LoadLoginPage();

        /// <summary>
        /// Called from pool and SDK threads when the session expired (kickedOut false) or the IM
        /// server signed this device out (kickedOut true). Many requests can fail at once, so it
        /// runs once at a time on the main thread: message, clear the session, IM logout, login page.
        /// </summary>
        public void Relogin(string message, bool kickedOut)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (_relogining) return;
                _relogining = true;
                await MainPage.DisplayAlert("提示", message, "确定");
                LoginInfo = null;
                DependencyService.Get<IMessagingManager>().Logout();
                await PopupNavigation.Instance.PopAllAsync(false);
                LoadLoginPage();
                _relogining = false;
            });
        }
    }
}

using System;
using FreshMvvm;
using Math.Shared;
using Math.Shared.Interface;
using Math.Shared.Model;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Math.Student
{
    /// <summary>
    /// The student app: the splash guide on the first run, then auto-login or the login page, and
    /// the home screen (ScanPage) once signed in.
    /// </summary>
    public class App : MathApp, IRequestCallback
    {
        /// <summary>
        /// False when the app goes to the background, true when it comes back.
        /// </summary>
        public event Action<bool> StateChanged;

        public App()
        {
            RestService.Init();
            DbHelper.DB = new DbHelper();
            DependencyService.Get<IMessagingManager>().MessageObserver = new ServerMessageObserver();

            if (Settings.AppVersion < 20)
                MainPage = FreshPageModelResolver.ResolvePageModel<SplashPageViewModel>();
            else
                LoadPage();
        }

        /// <summary>
        /// Signs in with the saved account when auto-login is on, showing LoadingPage meanwhile,
        /// by the same steps as LoginViewModel's LoginCommand; otherwise, or when that fails, the
        /// login page.
        /// </summary>
        public async void LoadPage()
        {
            var account = Settings.LastUsername;
            var password = Settings.LastPassword;
            if (!Settings.AutoLogin || string.IsNullOrEmpty(account) || string.IsNullOrEmpty(password))
            {
                LoadLoginPage();
                return;
            }

            MainPage = new LoadingPage();
            var messaging = DependencyService.Get<IMessagingManager>();
            messaging.RequestEnableNotify();
            messaging.Init();
            var login = await LoginInfo.DoLoginAsync(account, password);
            if (login.Code == RequestResultCode.Success)
            {
                var res = await LoginInfo.PickOneAsync();
                if (res.Code != RequestResultCode.Success)
                    res = await LoginInfo.PickOneAsync();
                if (res.Code == RequestResultCode.Success)
                {
                    MathApp.LoginInfo = JsonConvert.DeserializeObject<LoginInfo>(res.Data.ToString());
                    MathApp.LoginInfo.Account = account;
                    MathApp.LoginInfo.Password = password;
                    GlobalData.Init();
                    messaging.Login(this);
                    return;
                }
            }

            LoadLoginPage();
        }

        public override void LoadLoginPage()
        {
            MainPage = new NavigationPage(FreshPageModelResolver.ResolvePageModel<LoginViewModel>());
        }

        /// <summary>
        /// Called from IM callbacks too, so the page changes on the main thread.
        /// </summary>
        public void LoadMathPage()
        {
            Device.BeginInvokeOnMainThread(() =>
                MainPage = new NavigationPage(FreshPageModelResolver.ResolvePageModel<ScanPageViewModel>()));
        }

        void IRequestCallback.OnSuccess(object obj) => LoadMathPage();

        void IRequestCallback.OnFailed(int code) => Device.BeginInvokeOnMainThread(LoadLoginPage);

        void IRequestCallback.OnException(string ex) => Device.BeginInvokeOnMainThread(LoadLoginPage);

        protected override void OnSleep()
        {
            StateChanged?.Invoke(false);
        }

        protected override void OnResume()
        {
            StateChanged?.Invoke(true);
        }
    }
}

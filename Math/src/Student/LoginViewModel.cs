/*
 * Login screen that restores saved credentials, requires agreement to the user agreement before
 * any login, shows the avatar for a phone-number account, and signs in. LoginCommand authenticates
 * through LoginInfo.DoLoginAsync and fetches the session with PickOneAsync, retrying once. It then
 * initialises GlobalData and the messaging manager, which reports back through IRequestCallback.
 * OnSuccess saves the switches and credentials and loads the main page, while OnFailed and
 * OnException reset the busy state. The remember-password and auto-login switches are coupled, so
 * auto-login implies remembering.
 */
using FreshMvvm;
using Math.Shared;
using Math.Shared.Interface;
using Math.Shared.Interfaces;
using Math.Shared.Model;
using Math.Shared.Service;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Math.Student
{
    public class LoginViewModel : FreshBasePageModel, IRequestCallback
    {
        /// <summary>
        /// Default avatar file, restored when the server has no avatar for the account.
        /// </summary>
        private string _headImage = "grxx_tx.png";
        private string _account = string.Empty;
        private string _password = string.Empty;
        private bool _remeberPasswordSwitch;
        private bool _autoLoginSwitch;
        private string _appVersion;
        private bool _isLoading = false;

        /// <summary>
        /// Set when a login tap was diverted to the agreement popup, so ReverseInit can resume the
        /// login after the user agrees. Failures clear it.
        /// </summary>
        private bool _isLogining;

        public string HeadImage
        {
            get { return _headImage; }
            set
            {
                if (string.Equals(_headImage, value))
                    return;

                _headImage = value;
                RaisePropertyChanged("HeadImage");
            }
        }
        public string Account
        {
            get { return _account; }
            set
            {
                if (string.Equals(_account, value))
                    return;

                _account = value;
                RaisePropertyChanged("Account");
            }
        }
        public string Password
        {
            get { return _password; }
            set
            {
                if (string.Equals(_password, value))
                    return;

                _password = value;
                RaisePropertyChanged("Password");
            }
        }
        /// <summary>
        /// The setter calls its handler before notifying. The two switch handlers only react in
        /// opposite directions, so setting one from the other never loops back.
        /// </summary>
        public bool RemeberPasswordSwitch
        {
            get { return _remeberPasswordSwitch; }
            set
            {
                if (_remeberPasswordSwitch == value)
                    return;

                _remeberPasswordSwitch = value;
                OnRemeberPasswordSwitchChanged();
                RaisePropertyChanged("RemeberPasswordSwitch");
            }
        }
        public bool AutoLoginSwitch
        {
            get { return _autoLoginSwitch; }
            set
            {
                if (_autoLoginSwitch == value)
                    return;

                _autoLoginSwitch = value;
                OnAutoLoginSwitchChanged();
                RaisePropertyChanged("AutoLoginSwitch");
            }
        }
        public string AppVersion
        {
            get { return _appVersion; }
            set
            {
                if (string.Equals(_appVersion, value))
                    return;

                _appVersion = value;
                RaisePropertyChanged("AppVersion");
            }
        }
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (_isLoading == value)
                    return;

                _isLoading = value;
                RaisePropertyChanged("IsLoading");
            }
        }

        public LoginViewModel()
        {
            // RestService is initialised here, before Init or any command sends a request.
            RestService.Init();
            var service = DependencyService.Get<INativeFunctions>();
            AppVersion = "v" + service.AppVersionName();
        }
        public override async void Init(object initData)
        {
            base.Init(initData);
            if (Settings.AppVersion < 20)
            {
                Settings.AppVersion = 20;
            }

            // The switches are restored first, and the credentials are filled in only if
            // remembering was on.
            RemeberPasswordSwitch = Settings.RememberPassword;
            AutoLoginSwitch = Settings.AutoLogin;
            if (RemeberPasswordSwitch)
            {
                Account = Settings.LastUsername;
                Password = Settings.LastPassword;
            }
            if (!Settings.ShownUserAgreement)
            {
                // Some time by need for animation to complete
                await Task.Delay(500);
                // The popup's answer comes back through ReverseInit.
                var data = new PopupWebPageData(PopupWebPageType.Agreement, true, new string[] { CommonConstant.URL_USER_AGREEMENT, CommonConstant.URL_PRIVACY_POLICY });
                await CoreMethods.PushPageModel<PopupWebPageViewModel>(data);
            }

            // Runs after the credentials are restored, so a remembered phone number shows its
            // avatar.
            UpdateHeadImage();
        }
        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);

            // A non-empty string becomes the account and clears the password. Agreement data with
            // AskForAgree and Result both true records consent and, if a login was waiting on it,
            // runs LoginCommand again.
            if(returnedData is string && !string.IsNullOrEmpty((string)returnedData))
            {
                Password = string.Empty;
                Account = (string)returnedData;
                return;
            }

            if (returnedData is PopupWebPageData)
            {
                var data = (PopupWebPageData)returnedData;
                if(data.Type == PopupWebPageType.Agreement && data.AskForAgree && data.Result)
                {
                    Settings.ShownUserAgreement = true;
                    if (_isLogining)
                    {
                        LoginCommand.Execute(null);
                    }
                }
            }
        }
        private async void UpdateHeadImage()
        {
            // Only accounts that pass CommonConstant.CheckMobilephone are looked up. A failed
            // request keeps the current avatar; a successful one with empty data restores the
            // default, and otherwise the data goes through CommonConstant.DecodeBase64.
            var account = Account.Trim();
            if (string.IsNullOrEmpty(account) || !CommonConstant.CheckMobilephone(account))
            {
                return;
            }
            var res = await RestService.SendRequest(new Dictionary<string, string>{ { "role", LoginInfo.ClientCode }, { "account", account }}, "account", "get_head", false);
            if (res.Code != RequestResultCode.Success)
            {
                return;
            }

            if (res.Data == null || string.IsNullOrEmpty(res.Data.ToString()))
            {
                HeadImage = "grxx_tx.png";
            }
            else
            {
                HeadImage = CommonConstant.DecodeBase64(res.Data.ToString());
            }
        }
        private void OnAutoLoginSwitchChanged()
        {
            if (AutoLoginSwitch)
            {
                RemeberPasswordSwitch = true;
            }
        }
        private void OnRemeberPasswordSwitchChanged()
        {
            if (!RemeberPasswordSwitch)
            {
                AutoLoginSwitch = false;
            }
        }
        public void OnSuccess(object obj)
        {
            // Called by the messaging manager after LoginCommand hands itself over. The switch
            // states are always saved, but the username and password are stored only when either
            // switch is on.
            IsLoading = false;
            var account = Account.Trim();
            var pw = Password;
            Settings.AutoLogin = AutoLoginSwitch;
            Settings.RememberPassword = RemeberPasswordSwitch;
            if (AutoLoginSwitch || RemeberPasswordSwitch)
            {
                Settings.LastUsername = account;
                Settings.LastPassword = pw;
            }

            // The trimmed account and the raw password also go into MathApp.LoginInfo before the
            // main page loads.
            MathApp.LoginInfo.Account = account;
            MathApp.LoginInfo.Password = pw;

            (Application.Current as App).LoadMathPage();
        }
        public async void OnFailed(int code)
        {
            IsLoading = false;
            // Clearing the flag stops a later agreement acceptance from running a failed login
            // again.
            _isLogining = false;
            await CoreMethods.DisplayAlert("错误", "登录失败("+ code + ")", "确定");
        }
        public async void OnException(string ex)
        {
            IsLoading = false;
            _isLogining = false;
            // The exception text is not shown; the user sees a generic message.
            await CoreMethods.DisplayAlert("错误", $"登录失败", "确定");
        }
        public ICommand LoginCommand
        {
            get
            {
                return new FreshAwaitCommand(async   (obj, tcs) =>
                {
                    // Ignored while IsLoading. Without recorded consent the tap is parked in
                    // _isLogining and the agreement popup opens instead.
                    if (IsLoading)
                    {
                        tcs.SetResult(true);
                        return;
                    }

                    if (!Settings.ShownUserAgreement)
                    {
                        _isLogining = true;
                        var data = new PopupWebPageData(PopupWebPageType.Agreement, true, new string[] { CommonConstant.URL_USER_AGREEMENT, CommonConstant.URL_PRIVACY_POLICY });
                        await CoreMethods.PushPageModel<PopupWebPageViewModel>(data);
                        tcs.SetResult(true);
                        return;
                    }

                    var account = Account.Trim();
                    var pw = Password;
                    // An empty trimmed account or an empty password returns silently.
                    if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(pw))
                    {
                        tcs.SetResult(true);
                        return;
                    }

                    // IsLoading stays true after a successful session pick, until the messaging
                    // login calls OnSuccess or OnFailed.
                    IsLoading = true;
                    // Notification permission and messaging setup happen before authentication, so
                    // the manager is ready when Login(this) is called.
                    DependencyService.Get<IMessagingManager>().RequestEnableNotify();
                    DependencyService.Get<IMessagingManager>().Init();
                    var loginInfo = await LoginInfo.DoLoginAsync(account, pw, false);
                    if (loginInfo.Code == RequestResultCode.Success)
                    {
                        var res = await LoginInfo.PickOneAsync();
                        if (res.Code == RequestResultCode.Success)
                        {
                            MathApp.LoginInfo = JsonConvert.DeserializeObject<LoginInfo>(res.Data.ToString());
                            GlobalData.Init();
                            DependencyService.Get<IMessagingManager>().Login(this);
                        }
                        else
                        {
                            // The session pick is tried a second time; only a second failure
                            // aborts with an alert.
                            res = await LoginInfo.PickOneAsync();
                            if (res.Code == RequestResultCode.Success)
                            {
                                MathApp.LoginInfo = JsonConvert.DeserializeObject<LoginInfo>(res.Data.ToString());
                                GlobalData.Init();
                                DependencyService.Get<IMessagingManager>().Login(this);
                            }
                            else
                            {
                                await CoreMethods.DisplayAlert("错误", "登录失败，请重新登录", "确定");
                                IsLoading = false;
                                tcs.SetResult(true);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // A failed DoLoginAsync shows the server's message text.
                        IsLoading = false;
                        await CoreMethods.DisplayAlert("错误", loginInfo.Data.ToString(), "确定");
                    }

                    tcs.SetResult(true);
                });
            }
        }
        public ICommand FindPasswordCommand
        {
            get
            {
                return new FreshAwaitCommand(async  (obj, tcs) =>
                {
                    // The current account text is passed on to the password page.
                    await CoreMethods.PushPageModel<SetPasswordPageViewModel>(Account, true);
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand RegisterCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    await CoreMethods.PushPageModel<RegisterPageViewModel>(null, true);
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand UserNameChangedCommnand
        {
            // Bound to the account field, so the avatar follows the typed number.
            get { return new Command(() => { UpdateHeadImage(); }); }
        }
    }
}

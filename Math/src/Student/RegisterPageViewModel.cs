/*
 * Registers a student by phone number in two steps: a texted code proves the number, then a name
 * and password are submitted. GetCodeCommand checks the number locally and with the server, asks
 * for a code and starts a 60-second countdown that blocks resending. NextStep checks the code for
 * the same number and sets IsVerified, and CompleteCommand creates the account and returns the
 * number to the previous page. _verifiedAccount links the steps: it is set only after a code is
 * sent, and every later step compares with it or uses it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using FreshMvvm;
using Math.Shared;
using Math.Shared.Control;
using Math.Shared.Model;

namespace Math.Student {
    public class RegisterPageViewModel : FreshBasePageModel {
        /// <summary>
        /// The number the last code was sent to; it stays empty until a send succeeds.
        /// </summary>
        private string _verifiedAccount = string.Empty;
        /// <summary>
        /// Created on the first successful send and reused, restarted, for later ones.
        /// </summary>
        private CustomTimer _buttonTimer;
        private int _timerCounter;

        private string _account;
        public string Account {
            get { return _account; }
            set {
                if(string.Equals(_account, value, StringComparison.Ordinal))
                    return;
                _account = value;
                RaisePropertyChanged();
            }
        }

        private string _code;
        public string Code {
            get { return _code; }
            set {
                if(string.Equals(_code, value, StringComparison.Ordinal))
                    return;
                _code = value;
                RaisePropertyChanged();
            }
        }

        private string _labelText = "获取验证码";
        public string LabelText {
            get { return _labelText; }
            set {
                if(string.Equals(_labelText, value, StringComparison.Ordinal))
                    return;
                _labelText = value;
                RaisePropertyChanged();
            }
        }

        private bool _isVerified;
        public bool IsVerified {
            get { return _isVerified; }
            set {
                if(_isVerified == value)
                    return;
                _isVerified = value;
                RaisePropertyChanged();
            }
        }

        private string _userName = string.Empty;
        public string UserName {
            get { return _userName; }
            set {
                if(string.Equals(_userName, value, StringComparison.Ordinal))
                    return;
                _userName = value;
                RaisePropertyChanged();
            }
        }

        private string _password = string.Empty;
        public string Password {
            get { return _password; }
            set {
                if(string.Equals(_password, value, StringComparison.Ordinal))
                    return;
                _password = value;
                RaisePropertyChanged();
            }
        }

        private bool _isSendable = true;
        public bool IsSendable {
            get { return _isSendable; }
            set {
                if(_isSendable == value)
                    return;
                _isSendable = value;
                RaisePropertyChanged();
            }
        }

        public override void Init(object initData) { }
        public override void ReverseInit(object returnedData) { }

        /// <summary>
        /// Post-decrement: starting from 60 the first tick shows 59, the sixtieth shows 0, and the
        /// sixty-first stops the timer, re-enables sending and restores the button text.
        /// </summary>
        private void SendCode_OnTimer() {
            if(_timerCounter-- > 0) {
                LabelText = $"{_timerCounter}秒后重新发送";
            } else {
                _buttonTimer.Stop();
                IsSendable = true;
                LabelText = "获取验证码";
            }
        }

        public ICommand ClosedCommand {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    // Closes without return data, unlike a completed registration.
                    await CoreMethods.PopPageModel(null, true, false);
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand GetCodeCommand {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    // During the countdown IsSendable is false, so repeated taps neither send nor
                    // validate.
                    if(!IsSendable) {
                        tcs.SetResult(true);
                        return;
                    }
                    // Trims the number before checking it and writes it back so later comparisons
                    // with _verifiedAccount see the same text.
                    Account = string.IsNullOrEmpty(Account) ? string.Empty : Account.Trim();
                    if(string.IsNullOrEmpty(Account) || !CommonConstant.CheckMobilephone(Account)) {
                        await CoreMethods.DisplayAlert("错误", "请输入正确的手机号", "确定");
                        tcs.SetResult(true);
                        return;
                    }
                    // The same dictionary serves check_register and send_msg.
                    var dic = new Dictionary<string, string> {
                        {"account", Account},
                        {"role",LoginInfo.ClientCode}
                    };
                    // The number must pass the server's registration check before a code is sent;
                    // a failure shows the server's message from result.Data.
                    var result = await RestService.SendRequest(dic, "account", "check_register");
                    if(result.Code != RequestResultCode.Success) {
                        await CoreMethods.DisplayAlert("错误", result.Data.ToString(), "确定");
                        tcs.SetResult(true);
                        return;
                    }
                    result = await RestService.SendRequest(dic, "account", "send_msg");
                    if(result.Code != RequestResultCode.Success) {
                        await CoreMethods.DisplayAlert("错误", result.Data.ToString(), "确定");
                    } else {
                        // Resets the count on every send, so a restart after the countdown begins
                        // again at 60.
                        _timerCounter = 60;
                        LabelText = $"{_timerCounter}秒后重新发送";
                        if(_buttonTimer == null) {
                            _buttonTimer = new CustomTimer(TimeSpan.FromSeconds(1), SendCode_OnTimer);
                        }
                        _buttonTimer.Start();
                        IsSendable = false;
                        // The number is recorded only after the send succeeds, so a failed send
                        // leaves the previous value.
                        _verifiedAccount = Account;
                    }
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand NextStep {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    // Editing the number after a code was sent requires sending a new code for it.
                    if(string.IsNullOrEmpty(_verifiedAccount) || _verifiedAccount != Account) {
                        await CoreMethods.DisplayAlert("错误", "需要重新发送验证码", "确定");
                        tcs.SetResult(true);
                        return;
                    }
                    if(!CommonConstant.CheckMobilephone(Account)) {
                        await CoreMethods.DisplayAlert("错误", "不是有效的手机号码", "确定");
                        tcs.SetResult(true);
                        return;
                    }
                    var result = await RestService.SendRequest(new Dictionary<string, string> {
                        {"account", Account},
                        {"code", Code}
                    }, "account", "check_msg");
                    if(result.Code == RequestResultCode.Success) {
                        // On success only IsVerified changes; the entered code is not checked
                        // locally.
                        IsVerified = true;
                    } else {
                        await CoreMethods.DisplayAlert("错误", result.Data.ToString(), "确定");
                    }
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand CompleteCommand {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    // The trimmed name is written back before it is validated and sent.
                    UserName = UserName.Trim();
                    if(string.IsNullOrEmpty(UserName) || !CommonConstant.CheckName(UserName)) {
                        await CoreMethods.DisplayAlert("错误", "姓名只能由2-15个汉字、字母、数字组成", "确定");
                        tcs.SetResult(true);
                        return;
                    }
                    Password = Password.Trim();
                    // Length is checked after trimming, so "  abcde  " counts as 5 and is
                    // rejected.
                    if(string.IsNullOrEmpty(Password) || Password.Length < 6) {
                        await CoreMethods.DisplayAlert("错误", "密码不能为空且长度不能小于6位", "确定");
                        tcs.SetResult(true);
                        return;
                    }
                    // Sends _verifiedAccount rather than Account, so the number registered is the
                    // one the code was checked against.
                    var result = await RestService.SendRequest(new Dictionary<string, string> {
                        {"account", _verifiedAccount},
                        {"password", Password},
                        {"name", UserName}
                    }, "account", "add_student");
                    if(result.Code == RequestResultCode.Success) {
                        await CoreMethods.DisplayAlert("成功", "注册成功，请登录", "确定");
                        // Passes the registered number back as return data to the page underneath.
                        await CoreMethods.PopPageModel(_verifiedAccount, true, false);
                    } else {
                        await CoreMethods.DisplayAlert("错误", result.Data.ToString(), "确定");
                    }
                    tcs.SetResult(true);
                });
            }
        }
    }
}

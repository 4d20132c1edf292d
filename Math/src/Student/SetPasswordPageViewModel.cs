/*
 * Runs a phone-based password reset in three steps: send a verification code, check it, then set
 * the new password. GetCodeCommand validates the phone number, checks it with the server, requests
 * an SMS and starts a one-second CustomTimer that counts down on the send button. Only after all
 * that is the number saved in _verifiedAccount. NextStep checks the code against that saved number
 * and sets IsVerified, and CompleteCommand validates both password fields and resets the password
 * for _verifiedAccount. Init expects the account string as init data.
 */
using FreshMvvm;
using Math.Shared;
using Math.Shared.Control;
using Math.Shared.Model;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Math.Student
{
    public class SetPasswordPageViewModel : FreshBasePageModel
    {
        /// <summary>
        /// Created on the first successful send and reused afterwards; SendCode_OnTimer stops it
        /// when the countdown ends.
        /// </summary>
        private CustomTimer _buttonTimer;
        /// <summary>
        /// Seconds left before another code may be sent; GetCodeCommand sets it to 60.
        /// </summary>
        private int _timerCounter;

        /// <summary>
        /// The number a code was last sent to. NextStep and CompleteCommand use it instead of the
        /// editable Account.
        /// </summary>
        private string _verifiedAccount = string.Empty;

        private string _account;

        public string Account
        {
            get { return _account; }
            set
            {
                if (String.Equals(_account, value, StringComparison.Ordinal))
                    return;

                _account = value;
                RaisePropertyChanged();
            }
        }

        private string _code;

        public string Code
        {
            get { return _code; }
            set
            {
                if (String.Equals(_code, value, StringComparison.Ordinal))
                    return;

                _code = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Caption of the send button; it shows the countdown while IsSendable is false.
        /// </summary>
        private string _labelText = "获取验证码";

        public string LabelText
        {
            get { return _labelText; }
            set
            {
                if (String.Equals(_labelText, value, StringComparison.Ordinal))
                    return;

                _labelText = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Set only by a successful check_msg reply in NextStep.
        /// </summary>
        private bool _isVerified;

        public bool IsVerified
        {
            get { return _isVerified; }
            set
            {
                if (_isVerified == value)
                    return;

                _isVerified = value;
                RaisePropertyChanged();
            }
        }

        private string _password = string.Empty;

        public string Password
        {
            get { return _password; }
            set
            {
                if (String.Equals(_password, value, StringComparison.Ordinal))
                    return;

                _password = value;
                RaisePropertyChanged();
            }
        }

        private string _password1 = string.Empty;

        public string Password1
        {
            get { return _password1; }
            set
            {
                if (String.Equals(_password1, value, StringComparison.Ordinal))
                    return;

                _password1 = value;
                RaisePropertyChanged();
            }
        }

        private bool _isSendable = true;

        /// <summary>
        /// 发送验证码的标志
        /// </summary>
        public bool IsSendable
        {
            get { return _isSendable; }
            set
            {
                if (_isSendable == value)
                    return;

                _isSendable = value;
                RaisePropertyChanged();
            }
        }

        public override void Init(object initData)
        {
            // The cast expects a string, or null, as init data, and the page starts with that
            // account filled in.
            Account = (string)initData;
        }

        public override void ReverseInit(object returnedData)
        {
        }

        private void SendCode_OnTimer()
        {
            // Called once per second, with the post-decrement testing the old value. After a send
            // sets 60, the first tick shows 59 and the 60th shows 0. The 61st tick finds 0, stops
            // the timer and restores the button.
            if ((_timerCounter--) > 0)
            {
                LabelText = $"{_timerCounter}秒后重新发送";
                return;
            }

            _buttonTimer.Stop();
            IsSendable = true;
            LabelText = "获取验证码";
        }

        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    await CoreMethods.PopPageModel(null, true, false);

                    tcs.SetResult(true);
                });
            }
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        public ICommand GetCodeCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // A tap during the countdown does nothing.
                    if (!IsSendable)
                    {
                        tcs.SetResult(true);
                        return;
                    }

                    // Account is trimmed before checking, and a null Account becomes empty, so the
                    // format check never sees null.
                    Account = string.IsNullOrEmpty(Account) ? string.Empty : Account.Trim();
                    if (string.IsNullOrEmpty(Account) || !CommonConstant.CheckMobilephone(Account))
                    {
                        await CoreMethods.DisplayAlert("错误", "请输入正确的手机号", "确定");
                        tcs.SetResult(true);
                        return;
                    }

                    // check_register is sent first. The flow goes on only when it returns
                    // ErrorParam; any other code, Success included, shows result.Data as an error
                    // and stops.
                    var result = await RestService.SendRequest(new Dictionary<string, string>
                    {
                        { "account", Account }, { "role", LoginInfo.ClientCode }
                    }, "account", "check_register");

                    if (result.Code != RequestResultCode.ErrorParam)
                    {
                        await CoreMethods.DisplayAlert("错误", result.Data.ToString(), "确定");
                        tcs.SetResult(true);
                        return;
                    }

                    // The second request asks the server to send the code to the same account and
                    // role.
                    result = await RestService.SendRequest(new Dictionary<string, string>
                    {
                        {"account",Account},
                        {"role",LoginInfo.ClientCode}
                    }, "account", "send_msg");


                    if (result.Code != RequestResultCode.Success)
                    {
                        await CoreMethods.DisplayAlert("错误", result.Data.ToString(), "确定");
                        tcs.SetResult(true);
                        return;
                    }

                    // The caption shows 60 at once; the timer then counts it down from 59.
                    _timerCounter = 60;
                    LabelText = $"{_timerCounter}秒后重新发送";

                    if (_buttonTimer == null)
                    {
                        _buttonTimer = new CustomTimer(TimeSpan.FromSeconds(1), SendCode_OnTimer);
                    }

                    // Start is called on each successful send. The previous run was stopped by
                    // SendCode_OnTimer before IsSendable turned true again.
                    _buttonTimer.Start();

                    IsSendable = false;

                    // Saved last, so a failed check or send leaves the previous number in place.
                    _verifiedAccount = Account;

                    tcs.SetResult(true);
                });
            }
        }

        /// <summary>
        /// 校验验证码
        /// </summary>
        public ICommand NextStep
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // The code was sent to _verifiedAccount, so editing the phone after sending is
                    // rejected. Before any send this is string.Empty, which matches only an empty
                    // Account.
                    if (_verifiedAccount != Account)
                    {
                        await CoreMethods.DisplayAlert("错误", "请使用刚刚输入的手机号码", "确定");
                        tcs.SetResult(true);
                        return;
                    }

                    // Code is sent as typed, without trimming.
                    var result = await RestService.SendRequest(new Dictionary<string, string>
                    {
                        {"account",Account},
                        {"code",Code},
                    }, "account", "check_msg");

                    // A failed check leaves IsVerified as it was and shows the server's message.
                    if (result.Code == RequestResultCode.Success)
                    {
                        IsVerified = true;
                    }
                    else
                    {
                        await CoreMethods.DisplayAlert("错误", result.Data.ToString(), "确定");
                    }

                    tcs.SetResult(true);

                });
            }
        }

        public ICommand CompleteCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // Both fields are trimmed before validation, so surrounding spaces neither
                    // fail the format check nor reach the server.
                    Password = Password.Trim();
                    Password1 = Password1.Trim();

                    if (string.IsNullOrEmpty(Password) || !CommonConstant.CheckPasswordFormat(Password))
                    {
                        await CoreMethods.DisplayAlert("警告", "新密码格式与长度不正确。", "确认");
                        tcs.SetResult(true);
                        return;
                    }

                    if (string.IsNullOrEmpty(Password1) || !CommonConstant.CheckPasswordFormat(Password1))
                    {
                        await CoreMethods.DisplayAlert("警告", "确认密码格式与长度不正确。", "确认");
                        tcs.SetResult(true);
                        return;
                    }

                    // The comparison is ordinal and runs after trimming, so "abc123" and " abc123
                    // " count as equal.
                    if (Password == Password1)
                    {
                        // The reset uses _verifiedAccount, not Account, so it targets the number that
                        // received the verified code.
                        var result = await RestService.SendRequest(new Dictionary<string, string>
                        {
                            {"role",LoginInfo.ClientCode},
                            {"account", _verifiedAccount},
                            {"password", Password},
                        }, "account", "reset_password");

                        if (result.Code == RequestResultCode.Success)
                        {
                            await CoreMethods.DisplayAlert("成功", "密码重置成功，请登录", "确定");

                            // The reset number is saved as the last username and the stored
                            // password is cleared; the page then pops with that number as returned
                            // data.
                            Settings.LastUsername = _verifiedAccount;
                            Settings.LastPassword = string.Empty;

                            await CoreMethods.PopPageModel(_verifiedAccount, true, false);
                        }
                        else
                        {
                            await CoreMethods.DisplayAlert("错误", result.Data.ToString(), "确定");
                        }
                    }
                    else
                    {
                        await CoreMethods.DisplayAlert("错误", "两次密码不同，请重新输入", "确定");
                    }

                    tcs.SetResult(true);
                });
            }
        }
    }
}

/*
 * Drives the account flows end to end. Each test starts the app on a fresh device folder and sets
 * page-model properties and runs commands on the main thread through AppHarness. It checks
 * outcomes by waiting for "Alert:" and "Page:" lines printed after a mark and by reading the
 * server's State under its lock. A mark taken just before an action keeps an older line from
 * satisfying a later wait. The password-reset test changes the shared seed student and puts its
 * password back in finally, since State lasts for the whole run.
 */
using System;
using System.Linq;
using Android.Runtime;
using Com.Aimnext.Nim.Api;
using Com.Netease.Nimlib.Sdk.Msg.Model;
using Math.Shared.Model;
using Math.Student;
using Newtonsoft.Json;
using Xunit;
using static Math.Tests.AppHarness;

namespace Math.Tests
{
    // The account jobs: login, register, forgotten password, relogin and the crash report.
    public class AccountTests
    {
        // A device past the guide, with the agreement accepted: the Login page.
        static LoginViewModel LaunchLogin()
        {
            // With AppVersion and the agreement flag preset on a new device folder, the launch is
            // expected to land straight on Login; WaitPage fails after Timeout otherwise.
            NewDevice();
            Settings.AppVersion = 20;
            Settings.ShownUserAgreement = true;
            WaitPage("Login", Launch());
            return Model<LoginViewModel>();
        }

        [Fact]
        public void Login_asks_the_agreement_once_refuses_a_wrong_password_and_remembers_for_auto_login()
        {
            NewDevice();
            Settings.AppVersion = 20;
            // Without ShownUserAgreement, the agreement popup comes before Login; tapping Agree is
            // what stores the flag, so Until polls for it.
            var mark = Launch();
            WaitPage("PopupWebPage", mark);
            Tap(Model<PopupWebPageViewModel>().AgreeCommand);
            Until(() => Settings.ShownUserAgreement);
            var login = Model<LoginViewModel>();
            Ui(() => { login.Account = Account; login.Password = "abc124"; });
            Tap(login.LoginCommand);
            // "abc124" is one character off the seed password "abc123", so the login is refused
            // with this alert.
            WaitLine("Alert: 错误 | 用户名或密码错误", mark);
            Ui(() => { login.Password = Password; login.AutoLoginSwitch = true; });
            Tap(login.LoginCommand);
            WaitPage("ScanPage", mark);
            // A successful login leaves the IM client signed in as "stu1001".
            Assert.Equal("stu1001", NimApi.Account);
            Assert.True(Settings.RememberPassword && Settings.AutoLogin);
            Assert.Equal((Account, Password), (Settings.LastUsername, Settings.LastPassword));
            // Idle lets the first start's server calls finish. The relaunch reuses the same device
            // folder, so the saved AutoLogin and credentials take it straight to ScanPage.
            Idle();
            WaitPage("ScanPage", Launch());
            Idle();
        }

        [Fact]
        public void Register_checks_the_phone_and_code_then_the_name_and_password_and_fills_login()
        {
            LaunchLogin();
            var mark = Mark;
            Tap(Model<LoginViewModel>().RegisterCommand);
            WaitPage("RegisterPage", mark);
            var reg = Model<RegisterPageViewModel>();
            // "1390000000" has ten digits, so it fails the phone check.
            Ui(() => reg.Account = "1390000000");
            Tap(reg.GetCodeCommand);
            WaitLine("Alert: 错误 | 请输入正确的手机号", mark);
            Ui(() => reg.Account = Account);
            Tap(reg.GetCodeCommand);
            WaitLine("Alert: 错误 | 该手机号已注册", mark);
            const string phone = "13900000009";
            Ui(() => reg.Account = phone);
            Tap(reg.GetCodeCommand);
            // A new number makes the server store a code in SmsCodes, and the app turns IsSendable
            // off.
            Until(() => State.SmsCodes.ContainsKey(phone));
            Until(() => !reg.IsSendable);
            Ui(() => reg.Code = "000000");
            Tap(reg.NextStep);
            WaitLine("Alert: 错误 | 验证码错误", mark);
            // The real code is read from the server's State under its lock, as the SMS would bring
            // it.
            Ui(() => { lock (State) reg.Code = State.SmsCodes[phone]; });
            Tap(reg.NextStep);
            Until(() => reg.IsVerified);
            Ui(() => { reg.UserName = "王"; reg.Password = "abc123"; });
            Tap(reg.CompleteCommand);
            // "王" is one character, below the two the name rule asks for.
            WaitLine("Alert: 错误 | 姓名只能由2-15个汉字、字母、数字组成", mark);
            Ui(() => { reg.UserName = " 王小丽 "; reg.Password = " abc12 "; });
            Tap(reg.CompleteCommand);
            // The spaced name now passes, but " abc12 " is refused as shorter than six, so the
            // password is measured after trimming to "abc12". The final assertion shows the name
            // stored as "王小丽", also without its spaces.
            WaitLine("Alert: 错误 | 密码不能为空且长度不能小于6位", mark);
            Ui(() => reg.Password = "abc456");
            mark = Mark;
            Tap(reg.CompleteCommand);
            WaitLine("Alert: 成功 | 注册成功，请登录", mark);
            WaitPage("Login", mark);
            Idle();
            var login = Model<LoginViewModel>();
            // Login comes back filled with the new number and an empty password.
            Assert.Equal((phone, ""), (login.Account, login.Password));
            lock (State) Assert.Contains(State.Students, s => s.Username == phone && s.Name == "王小丽" && s.Password == "abc456");
        }

        [Fact]
        public void Forgotten_password_is_reset_after_the_code_and_the_new_one_logs_in()
        {
            var login = LaunchLogin();
            var mark = Mark;
            Ui(() => login.Account = "13900000008");
            Tap(login.FindPasswordCommand);
            WaitPage("SetPasswordPage", mark);
            var set = Model<SetPasswordPageViewModel>();
            // FindPasswordCommand carries the typed account over to the reset page.
            Assert.Equal("13900000008", set.Account);
            Tap(set.GetCodeCommand);
            WaitLine("Alert: 错误 | 该手机号未注册", mark);
            Ui(() => set.Account = Account);
            Tap(set.GetCodeCommand);
            Until(() => !set.IsSendable);
            Ui(() => { lock (State) set.Code = State.SmsCodes[Account]; });
            Tap(set.NextStep);
            Until(() => set.IsVerified);
            // The reset changes the seed student's password, which every later signed-in test
            // uses; finally restores it even when an assertion fails.
            try
            {
                Ui(() => { set.Password = "new456"; set.Password1 = "new457"; });
                Tap(set.CompleteCommand);
                WaitLine("Alert: 错误 | 两次密码不同，请重新输入", mark);
                Ui(() => set.Password1 = "new456");
                Tap(set.CompleteCommand);
                WaitLine("Alert: 成功 | 密码重置成功，请登录", mark);
                WaitPage("Login", mark);
                Idle();
                Assert.Equal(Account, login.Account);
                Ui(() => login.Password = "new456");
                Tap(login.LoginCommand);
                WaitPage("ScanPage", mark);
                Idle();
            }
            finally
            {
                lock (State) State.Students.First(s => s.Username == Account).Password = Password;
            }
        }

        [Fact]
        public void An_expired_session_brings_back_the_login_page()
        {
            LaunchSignedIn();
            Idle();
            // With its sessions cleared, the server no longer knows this login, so the refresh the
            // notice triggers ends in the relogin alert.
            lock (State) State.Sessions.Clear();
            var mark = Mark;
            // The IM server tells of an activated account: the app refreshes its login info.
            var notice = new MessageAttach { Type = ImMessageType.Server, SubType = ImMessageSubType.AccountActive };
            // Delivered on the main thread, as the IM client's callback would be.
            Ui(() => NimApi.DeliverCustomNotification(new CustomNotification { Content = JsonConvert.SerializeObject(notice) }));
            WaitLine("Alert: 提示 | 请重新登录", mark);
            WaitPage("Login", mark);
            Idle();
        }

        [Fact]
        public void An_unhandled_exception_is_reported_with_the_device()
        {
            LaunchSignedIn();
            int before;
            // The count is taken before the exception, so the check below needs at least one new
            // report.
            lock (State) before = State.Exceptions.Count;
            // Signs and spaces in the text reach the server as they are.
            AndroidEnvironment.RaiseUnhandledException(new InvalidOperationException("1+1=2 & boom"));
            lock (State)
            {
                // Each start in this process has added its MainApplication's handler: the last report is enough.
                Assert.True(State.Exceptions.Count > before);
                var report = State.Exceptions.Last();
                // The report's data starts with the exception message and a line break, with more
                // text after it.
                Assert.StartsWith("1+1=2 & boom\n", report["data"]);
                // Platform "A", type "0" and the seed student's id "1001".
                Assert.Equal(("A", "0", "1001"), (report["platform"], report["type"], report["user_id"]));
                Assert.All(new[] { "device_base", "device_id", "device_brand", "device_model", "device_cpu", "device_display", "version_code", "version_name" },
                    k => Assert.NotEqual("", report[k]));
            }
        }
    }
}

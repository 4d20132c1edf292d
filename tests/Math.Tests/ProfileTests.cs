/*
 * Exercises the profile flows through the page models of the running app: the first-visit help
 * screen, card activation, user information (avatar, nickname, agreement, logout), password change
 * with account deletion, and subscription payment. The tests set up accounts, cards and orders in
 * the server's shared State under its lock, and reset changed records in finally blocks so that
 * later tests start from the same data. SignInNewAccount adds a fresh student, so the jobs that
 * rename, change the password of or delete an account leave the shared accounts alone. Each step
 * taps a command, then waits for a page or an alert line after a mark, or waits for Idle.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Com.Aimnext.PaymentSDK.Android;
using Math.Shared;
using Math.Student;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
using static Math.Tests.AppHarness;

namespace Math.Tests
{
    // Home, card activation, user information and subscriptions, through the started app's page models.
    public class ProfileTests
    {
        [Fact]
        public void Home_shows_the_profile_and_the_help_on_the_first_visit_and_on_the_question_mark()
        {
            LaunchSignedIn();
            // Waiting for 120 points shows the first launch has loaded the profile before the help
            // flag is cleared.
            Until(() => GlobalData.Current.Points == 120);
            // Clearing the flag makes the next launch treat home as a first visit.
            Settings.Help1Displayed = false;
            var mark = Launch();
            WaitPage("ScanPage", mark);
            // On a first visit the help page opens over ScanPage without any tap, and the flag is
            // set again.
            WaitPage("HelpPage", mark);
            Until(() => GlobalData.Current.Points == 120);
            Assert.True(Settings.Help1Displayed);
            Assert.Equal(("张小明", "grxx_tx.png"), Ui(() => (GlobalData.Current.CurrentUserName, GlobalData.Current.CurrentHeadImage)));
            Tap(Model<HelpPageViewModel>().CloseCommand);
            Idle();
            mark = Mark;
            Tap(Model<ScanPageViewModel>().HelpCommand);
            WaitPage("HelpPage", mark);
            Tap(Model<HelpPageViewModel>().CloseCommand);
            Idle();
            // After help is closed a second time, the top page is home again.
            Assert.IsType<ScanPageViewModel>(Top().BindingContext);
        }

        // ActivateCardPageViewModel is internal: its members are reached by name.
        static object Vm(string member, object value = null)
        {
            var vm = Top().BindingContext;
            // GetProperty returns null for an unknown name, and the calls below then throw, which
            // fails the test.
            var p = vm.GetType().GetProperty(member);
            // A null value means read only, so this helper can never set a property to null. A set
            // goes through the UI thread, and the value is read back after it.
            if (value != null)
                Ui(() => p.SetValue(vm, value));
            return p.GetValue(vm);
        }

        [Fact]
        public void A_class_member_not_activated_gets_the_card_page_and_only_a_right_card_activates()
        {
            // Account 13800000002 signs in but is not activated, so the app shows ActivateCardPage
            // instead of home.
            WaitPage("ActivateCardPage", LaunchSignedIn("13800000002"));
            Idle();
            try
            {
                // Card 88000001 is refused with password 111111 and accepted with 246810.
                Vm("CardID", "88000001");
                Vm("CardPassword", "111111");
                var mark = Mark;
                Tap((ICommand)Vm("KaikaCommand"));
                WaitLine("Alert: 提示 | 卡号或密码错误", mark);
                Idle();
                // A failed attempt leaves the login unactivated.
                Assert.False(MathApp.LoginInfo.Actived);
                Vm("CardPassword", "246810");
                Tap((ICommand)Vm("KaikaCommand"));
                WaitLine("Alert: 提示 | 开卡成功！", mark);
                Idle();
                // A successful activation marks the login activated and moves on to home.
                Assert.True(MathApp.LoginInfo.Actived);
                Assert.IsType<ScanPageViewModel>(Top().BindingContext);
            }
            finally
            {
                // The card is marked unused and the student unactivated again, so the test can run
                // on the same server data.
                lock (State)
                {
                    State.Cards.Single(c => c.Id == "88000001").Used = false;
                    State.Students.Single(s => s.Username == "13800000002").Actived = false;
                }
            }
        }

        // A new account (no class) for the jobs that change or delete it, signed in on ScanPage.
        static string SignInNewAccount()
        {
            string account;
            lock (State)
            {
                // The account is "139" followed by the student count plus 10000000 plus TickCount
                // mod 10000000. For example, 5 students and a tick of 1234567 give 13911234572.
                // The tick makes the number vary between calls.
                account = "139" + (State.Students.Count + 10000000 + Environment.TickCount % 10000000);
                // The id is one more than the largest numeric id, and int.Parse throws if any
                // stored id is not numeric. The IM id and token are built from the account.
                State.Students.Add(new Server.State.Student
                {
                    Id = (State.Students.Max(s => int.Parse(s.Id)) + 1).ToString(),
                    Username = account, Password = Password, Name = "王小刚", IMId = "stu" + account, IMToken = "t" + account
                });
            }
            LaunchSignedIn(account);
            // Waiting for the new name confirms that this account's profile has loaded, not the
            // one from a previous sign-in.
            Until(() => GlobalData.Current.CurrentUserName == "王小刚");
            Idle();
            return account;
        }

        /// <summary>
        /// Returns null once the account is gone, which the delete test relies on.
        /// </summary>
        static Server.State.Student Stored(string account)
        {
            lock (State)
                return State.Students.SingleOrDefault(s => s.Username == account);
        }

        /// <summary>
        /// Taps the user info command on the home model, so the caller must be on ScanPage, and
        /// returns the new page's model once it is up.
        /// </summary>
        static UserInformationsPageViewModel OpenUserInformation()
        {
            var mark = Mark;
            Tap(Model<ScanPageViewModel>().UserInfoCommand);
            WaitPage("UserInformationsPage", mark);
            Idle();
            return Model<UserInformationsPageViewModel>();
        }

        [Fact]
        public void User_information_shows_the_account_QR_sets_avatar_and_nickname_shows_the_agreement_and_logs_out()
        {
            var account = SignInNewAccount();
            var info = OpenUserInformation();
            // The QR code holds the account name itself.
            Assert.Equal(account, info.QRCodeValue);

            var picture = Path.Combine(Environment.GetEnvironmentVariable("MATH_DEVICE_DIR"), "Pictures", "me.jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(picture));
            File.WriteAllBytes(picture, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            // The user picks the gallery in the action sheet.
            var user = new object();
            // Answers the action sheet through the message Forms sends to show one, picking the
            // gallery entry. The subscription is removed in finally so that later sheets are not
            // answered.
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(user, "Xamarin.ShowActionSheet", (p, a) => a.SetResult("从相册选择"));
            try
            {
                Tap(info.SetHeaderCommand);
                // IsLoading covers the upload, and once it is false the header has been set.
                Until(() => !info.IsLoading);
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(user, "Xamarin.ShowActionSheet");
            }
            var url = new Uri(picture).AbsoluteUri;
            // The header becomes the file URI of the picked picture, both in the app and on the
            // server.
            Assert.Equal((url, url), (Ui(() => GlobalData.Current.CurrentHeadImage), Stored(account).HeadUrl));

            var mark = Mark;
            Tap(info.SetNameCommand);
            WaitPage("SetUserNamePage", mark);
            var name = Model<SetUserNamePageViewModel>();
            // One character breaks the 2-15 rule, so saving shows the alert instead.
            Ui(() => name.UserName = "王");
            Tap(name.SaveNameCommand);
            WaitLine("Alert: 提示 | 昵称只能由2-15个汉字、字母、数字组成", mark);
            // The stored name is 王大刚, so the surrounding spaces are trimmed before the name check,
            // which refuses spaces.
            Ui(() => name.UserName = " 王大刚 ");
            Tap(name.SaveNameCommand);
            Until(() => info.Student.Name == "王大刚");
            Assert.Equal(("王大刚", "王大刚"), (Ui(() => GlobalData.Current.CurrentUserName), Stored(account).Name));

            Tap(info.AgreementCommand);
            WaitPage("PopupWebPage", mark);
            Tap(Model<PopupWebPageViewModel>().ClosedCommand);
            Idle();

            mark = Mark;
            Tap(info.LogoffCommand);
            // Logoff asks for confirmation in MessagePage first; confirming clears the login and
            // returns to Login.
            WaitPage("MessagePage", mark);
            Tap(Model<MessagePageViewModel>().ConfirmCommand);
            WaitPage("Login", mark);
            Assert.Null(MathApp.LoginInfo);
        }

        [Fact]
        public void Change_password_keeps_the_rules_then_the_new_one_logs_in_and_the_account_can_be_deleted()
        {
            var account = SignInNewAccount();
            var mark = Mark;
            Tap(OpenUserInformation().ChangePassword);
            WaitPage("ChangePasswordPage", mark);
            var page = Model<ChangePasswordPageViewModel>();
            // Each attempt sets all three fields on the UI thread, taps Complete and waits, after
            // a fresh mark, for the alert that attempt must raise.
            void Complete(string old, string @new, string confirm, string alert)
            {
                Ui(() => (page.OldPassword, page.NewPassword, page.ConfirmNewPassword) = (old, @new, confirm));
                var from = Mark;
                Tap(page.CompleteCommand);
                WaitLine("Alert: " + alert, from);
                Idle();
            }
            // Five characters break the 6-20 length rule. Next comes a mismatched confirmation,
            // then a wrong old password, and only the last attempt succeeds.
            Complete(Password, "xyz78", "xyz78", "错误 | 新密码位数不对，请输入6-20位的密码");
            Complete(Password, "xyz789", "xyz780", "错误 | 两次密码输入的不一致！");
            Complete("abc124", "xyz789", "xyz789", "错误 | 原密码不正确");
            Complete(Password, "xyz789", "xyz789", "成功 | 修改密码成功");
            // A successful change returns to user information.
            Assert.IsType<UserInformationsPageViewModel>(Top().BindingContext);

            // Signing in with the new password proves the server stored it.
            LaunchSignedIn(account, "xyz789");
            Idle();
            mark = Mark;
            Tap(OpenUserInformation().ChangePassword);
            WaitPage("ChangePasswordPage", mark);
            // Deleting the account returns to Login and removes the student from the server state.
            Tap(Model<ChangePasswordPageViewModel>().DeleteAccountCommand);
            WaitPage("Login", mark);
            Assert.Null(Stored(account));
        }

        [Fact]
        public void Subscriptions_list_goods_an_unpaid_order_fails_and_a_paid_one_is_verified_and_listed()
        {
            var account = SignInNewAccount();
            var mark = Mark;
            Tap(Model<ScanPageViewModel>().SubscribeCommand);
            WaitPage("GoodsListPage", mark);
            var goods = Model<GoodsListPageViewModel>();
            Until(() => !goods.IsLoading);
            // A new account owns nothing, so both goods offer a subscription.
            Assert.Empty(goods.PurchasedFunctions);
            Assert.Equal(new[] { "口算听写 订阅", "错题本 订阅" }, goods.GoodsList.Select(g => g.Name + " " + g.OperationText));
            // Pays for one item: opens the selection page, picks the method, confirms, then waits
            // for the alert the payment must raise.
            void Pay(int item, string method, string alert)
            {
                var from = Mark;
                Tap(goods.PurchaseCommand, goods.GoodsList[item]);
                WaitPage("ZFSelectionPage", from);
                var choice = Model<ZFSelectionPageViewModel>();
                Tap(choice.SelectZhifuTypeCommand, method);
                Tap(choice.ConfirmCommand);
                WaitLine("Alert: " + alert, from);
                Idle();
            }

            // This order is not paid, so the app reports failure and the server marks the order
            // failed.
            Pay(0, "2", "提示 | 口算听写订阅支付未成功(01)");
            // Single also asserts that this account has exactly one order so far.
            lock (State)
                Assert.True(State.Orders.Values.Single(o => o.Student.Username == account).Failed);

            // The payer pays: Alipay answers paid, and the server hears of the order before the app (on the main
            // loop, held while the order is looked for) verifies it.
            void PayWhenOrdered()
            {
                lock (State)
                {
                    // Looks for this account's platform-A order. If it exists, the order is marked
                    // paid. If not, the check is posted to the main loop again while AliPay still
                    // answers paid, so it keeps retrying until the app creates the order or the
                    // flag is cleared.
                    var order = State.Orders.Values.FirstOrDefault(o => o.Student.Username == account && o.Platform == "A");
                    if (order != null)
                        State.MarkPaid(order.Id);
                    else if (AliPay.AnswerPaid)
                        Android.Host.MainLoop.Post(PayWhenOrdered);
                }
            }
            // The flag is set before the first post so the retry loop keeps going. It is cleared
            // in finally so the loop stops and later payments get unpaid answers.
            AliPay.AnswerPaid = true;
            try
            {
                Android.Host.MainLoop.Post(PayWhenOrdered);
                Pay(1, "1", "提示 | 错题本订阅支付成功");
            }
            finally
            {
                AliPay.AnswerPaid = false;
            }
            // Once paid, the second good offers renewal and is listed among the purchased
            // functions.
            Until(() => goods.GoodsList[1].OperationText == "续费");
            Assert.Equal("错题本", goods.PurchasedFunctions.Single().Name);
            Tap(goods.ClosedCommand);
            Idle();
        }
    }
}

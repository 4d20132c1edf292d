/*
 * Drives the signed-in app through IM events and checks every place a message lands. Notice builds
 * a server custom notification as JSON from a subtype and a data value, and delivers it on the UI
 * thread. After each event the tests check the global message list, the unread count, the list
 * view rows, the SQLite database and the posted Android notifications. Home and List find the root
 * page and its "_list" list view. Item looks a message up by session id. Each test starts with
 * LaunchSignedIn and Idle so the app is settled before events arrive, and later steps rely on the
 * state that earlier steps in the same test leave behind.
 */
using System;
using System.Linq;
using Com.Aimnext.Nim.Api;
using Com.Netease.Nimlib.Sdk;
using Com.Netease.Nimlib.Sdk.Msg.Model;
using Math.Shared;
using Math.Shared.Control;
using Math.Shared.Model;
using Math.Student;
using SQLite;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xunit;
using static Math.Tests.AppHarness;
using NotificationManager = Android.App.NotificationManager;

namespace Math.Tests
{
    public class MessageTests
    {
        /// <summary>The IM server sends a notice of this subtype, as the app's server notices carry it.</summary>
        static void Notice(int subType, string data = "") => Ui(() => NimApi.DeliverCustomNotification(new CustomNotification
        {
            Content = $$"""{"Type":10,"SubType":{{subType}},"Data":"{{data}}","Msg":"通知{{data}}","Title":"标题{{data}}"}""",
            Time = DateTimeOffset.Now.ToUnixTimeMilliseconds()
        }));

        /// <summary>The home screen under whatever popups are open.</summary>
        static Page Home() => Ui(() => ((NavigationPage)Application.Current.MainPage).RootPage);

        /// <summary>
        /// The list view is looked up on the root page rather than the top page, so it is still
        /// found while SystemMessagePage or another page sits above home.
        /// </summary>
        static SfListView List() => Ui(() => Home().FindByName<SfListView>("_list"));

        /// <summary>
        /// Single throws when no message, or more than one, carries the id, so every assertion that
        /// uses it also proves the session id is unique in the list.
        /// </summary>
        static MessageListItem Item(string id) => GlobalData.Current.MessageList.Single(x => x.SessionId == id);

        [Fact]
        public void A_common_notice_is_stored_listed_counted_and_posted()
        {
            LaunchSignedIn();
            Idle();
            // With data "1", Notice builds the title 标题1 and the message 通知1, which the assertion
            // below expects as FromName and Outline; the data value also becomes the session id.
            Notice(110, "1");
            Idle();
            Assert.Equal(("标题1", "通知1", true), (Item("1").FromName, Item("1").Outline, Item("1").IsUnread));
            // One fresh unread notice makes the new-message count exactly 1.
            Assert.Equal(1, GlobalData.Current.NewMessageCount);
            Assert.Single(List().Children);
            // The database path must sit under the per-device directory given in MATH_DEVICE_DIR,
            // so the connection below reads this run's store.
            Assert.StartsWith(Environment.GetEnvironmentVariable("MATH_DEVICE_DIR"), DbHelper.DbFile);
            // A separate connection reads the stored row by its key "1" and checks the receiving
            // user id and that the notice's Data is kept as AttachData.
            using (var db = new SQLiteConnection(DbHelper.DbFile))
                Assert.Equal(("1001", "1"), (db.Find<MessageListItem>("1").ToUserId, db.Find<MessageListItem>("1").AttachData));
            // The last posted system notification takes the subtype 110 as its id and the notice's
            // title and message as its text.
            var posted = NotificationManager.Posted.Last();
            Assert.Equal((110, "标题1", "通知1"), (posted.Id, posted.Title, posted.Text));
        }

        [Fact]
        public void A_notice_opens_is_read_opens_its_url_survives_a_restart_and_is_deleted()
        {
            LaunchSignedIn();
            Idle();
            Notice(110, "1");
            Notice(110, "2");
            Idle();
            // The home view model is taken once here and fetched again after the relaunch below,
            // because Launch builds a new home page.
            var scan = (ScanPageViewModel)Home().BindingContext;
            // A mark taken before the tap lets WaitPage wait for the page to appear from this
            // point on, rather than match an earlier appearance.
            var mark = Mark;
            Tap(scan.OpenMessageCommand, "1");
            WaitPage("SystemMessagePage", mark);
            Idle();
            var message = Model<SystemMessagePageViewModel>();
            // Notice 1 shows its content and offers no navigation; notice 2 below does offer it.
            Assert.Equal(("欢迎使用，新学期作业已开放。", false), (message.Content, message.CanNavigate));
            Tap(message.ClosedCommand);
            Idle();
            // Closing marks notice 1 read, so only notice 2 is still unread and the count drops
            // from 2 to 1.
            Assert.Equal((false, 1), (Item("1").IsUnread, GlobalData.Current.NewMessageCount));

            Tap(scan.OpenMessageCommand, "2");
            Idle();
            message = Model<SystemMessagePageViewModel>();
            Assert.Equal(("用户协议已更新，请查看。", true), (message.Content, message.CanNavigate));
            mark = Mark;
            // Operating on notice 2 opens the web page and also marks it read, so the count
            // reaches 0.
            Tap(message.OperateCommand);
            WaitPage("WebPage", mark);
            Assert.Equal(0, GlobalData.Current.NewMessageCount);

            // After the relaunch the list is loaded again, with notice 2 (delivered last) ahead of
            // notice 1, and the read flags have survived, so the count stays 0.
            WaitPage("ScanPage", Launch());
            Idle();
            Assert.Equal(new[] { "2", "1" }, GlobalData.Current.MessageList.Select(x => x.SessionId));
            Assert.Equal(0, GlobalData.Current.NewMessageCount);
            scan = (ScanPageViewModel)Home().BindingContext;
            Tap(scan.OpenMessageCommand, "1");
            Idle();
            // Only notice 2 is deleted by swipe below, yet the list ends up empty, so operating on
            // notice 1, which cannot navigate, is what removes it.
            Tap(Model<SystemMessagePageViewModel>().OperateCommand);
            Idle();
            // SwipeItem gives the swipe view for item 2, and the command of that delete button
            // removes the message.
            var delete = (AnimateGridButton)Ui(() => List().SwipeItem(Item("2")));
            Tap(delete.TappedCommand);
            Idle();
            Assert.Empty(GlobalData.Current.MessageList);
            Assert.Empty(List().Children);
            // The rows must be gone from SQLite too, not only from memory.
            using (var db = new SQLiteConnection(DbHelper.DbFile))
                Assert.Empty(db.Table<MessageListItem>().ToList());
        }

        [Fact]
        public void Account_and_class_notices_refresh_the_login_and_reload_the_student()
        {
            LaunchSignedIn();
            Idle();
            var scan = (ScanPageViewModel)Home().BindingContext;
            // This is the server's record for the signed-in account. Its name is changed for each
            // subtype and restored in finally so that other tests see the original.
            var student = State.Students.First(x => x.Username == Account);
            var name = student.Name;
            try
            {
                foreach (var subType in new[] { 103, 104, 111 })
                {
                    // The login info is captured before each notice, because the wait below needs
                    // a different object, which shows the app fetched the login again.
                    var login = MathApp.LoginInfo;
                    // State is shared with the running server, so every write takes its lock.
                    lock (State)
                        student.Name = "学生" + subType;
                    Notice(subType);
                    // Both a new login object and the renamed student on the home model must
                    // appear, so each of 103, 104 and 111 has to refresh the login and reload the
                    // student.
                    Until(() => login != MathApp.LoginInfo && scan.Student.Name == "学生" + subType);
                }
            }
            finally
            {
                lock (State)
                    student.Name = name;
            }
        }

        [Fact]
        public void A_kick_out_brings_back_the_login_page_with_its_message()
        {
            LaunchSignedIn();
            Idle();
            var mark = Mark;
            // A kick-out status is delivered from the IM layer on the UI thread.
            Ui(() => NimApi.DeliverOnlineStatus(StatusCode.Kickout));
            // A kick-out must show this alert, return to Login and clear the login info.
            WaitLine("Alert: 提示 | 您已被踢下线，请确认后重新登录!", mark);
            WaitPage("Login", mark);
            Assert.Null(MathApp.LoginInfo);
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Host;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using com.only.math.student.wxapi;
using Com.Aimnext.PaymentSDK.Android;
using Com.Tencent.MM.Opensdk.Openapi;
using Math.Shared;
using Math.Shared.Control;
using Math.Shared.Droid.Renderers;
using Math.Shared.Interface;
using Math.Shared.Interfaces;
using Math.Shared.Model;
using Math.Student;
using Math.Student.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using ZXing;
using static Math.Tests.AppHarness;
using Platform = Xamarin.Essentials.Platform;

namespace Math.Tests
{
    // The Android head (Math.Droid, RaldeVik) on the host stand-in: renderers, the touch effect and the platform services.
    public class AndroidTests
    {
        /// <summary>
        /// Depth-first, each element before its logical children, so On finds the outermost match
        /// first.
        /// </summary>
        static IEnumerable<Element> All(Element e) => ((IElementController)e).LogicalChildren.SelectMany(All).Prepend(e);

        /// <summary>
        /// First throws when the page holds no element of that type.
        /// </summary>
        static T On<T>(Page page) where T : Element => All(page).OfType<T>().First();

        /// <summary>
        /// Fails the test when the host made another renderer type; otherwise returns it typed.
        /// </summary>
        static T Renderer<T>(VisualElement element) => Assert.IsType<T>(FormsAppCompatActivity.GetRenderer(element));

        // Touches the native view the host made for the element, as a finger does.
        static void Touch(VisualElement element, params MotionEventActions[] actions) => Ui(() =>
        {
            // Each action gets its own MotionEvent at the origin with time zero. The renderer is
            // cast to a native view, so this works only where the renderer is itself the view.
            foreach (var action in actions)
                ((Android.Views.View)FormsAppCompatActivity.GetRenderer(element)).DispatchTouchEvent(MotionEvent.Obtain(0, 0, action, 0, 0, 0));
        });

        [Fact]
        public void Renderers_serve_the_labels_entries_and_web_view_of_the_pages_shown()
        {
            LaunchSignedIn();
            // The registrar must map AutoFontSizeLabel to the Droid renderer.
            Assert.Equal(typeof(AutoFontSizeRendererDroid), Xamarin.Forms.Internals.Registrar.Registered.GetHandlerType(typeof(AutoFontSizeLabel)));
            var scan = Model<ScanPageViewModel>();
            // The scan page must have its student from the server before user info is opened.
            Until(() => scan.Student != null);
            var mark = Mark;
            Tap(scan.UserInfoCommand);
            WaitPage("UserInformationsPage", mark);
            var info = Top();
            // The icon label is found by its font family; its renderer must load the typeface from
            // the bundled font file.
            var icon = All(info).OfType<Label>().First(l => l.FontFamily == "Segoe MDL2 Assets");
            Assert.Equal("Fonts/Segoe MDL2 Assets.ttf", Renderer<FontableLabelRenderer>(icon).Control.Typeface.FamilyName);
            Assert.Equal("昵称：", Renderer<RaldeVik.Student.Droid.StrokeLabelRenderer>(On<StrokeLabel>(info)).Control.Text);
            Tap(Model<UserInformationsPageViewModel>().ChangePassword);
            WaitPage("ChangePasswordPage", mark);
            var entry = Renderer<CustomEntryRenderer>(On<CustomEntry>(Top())).Control;
            // The entry's native control centres text vertically and shows Next on the keyboard.
            Assert.Equal((GravityFlags.CenterVertical, ImeAction.Next), (entry.Gravity, entry.ImeOptions));
            Assert.NotNull(entry.Background);
            // UserInformationsPage was printed after the old mark already, so a new one is needed
            // to see the return.
            mark = Mark;
            Tap(Model<ChangePasswordPageViewModel>().ClosedCommand);
            WaitPage("UserInformationsPage", mark);
            Tap(Model<UserInformationsPageViewModel>().AgreementCommand);
            WaitPage("PopupWebPage", mark);
            var web = On<CustomWebView>(Top());
            var view = Renderer<CustomWebViewRenderer>(web).Control;
            Assert.Equal(CommonConstant.URL_USER_AGREEMENT, view.Url);
            // The web view renderer must have put the session cookie on the server domain.
            Assert.StartsWith("PHPSESSID=", CookieManager.Instance.GetCookie(CommonConstant.URL_SERVER_DOMAIN));
            // On unloading, the renderer clears the page by loading about:blank.
            Ui(web.RaiseUnloading);
            Assert.Equal("about:blank", view.Url);
        }

        [Fact]
        public void Touches_reach_the_image_shape_and_keyboard_buttons_through_the_effect()
        {
            LaunchSignedIn();
            Idle();
            var mark = Mark;
            // Handed to the command as the scanner would hand a decoded QR code.
            Tap(Model<ScanPageViewModel>().ScanResultCommand, new Result("ONLY://hw30", null, null, BarcodeFormat.QR_CODE));
            WaitPage("AnswerPage", mark);
            Idle();
            var page = Top();
            var rows = Model<AnswerPageViewModel>().AnswerItems;
            Ui(() =>
            {
                // Tapping the first row's tappable StackLayout selects that row for keyboard
                // input.
                var row = (ViewCell)((ITemplatedItemsView<Cell>)page.FindByName<ListView>("_answerList")).TemplatedItems[0];
                var s = All(row.View).OfType<StackLayout>().First(x => x.GestureRecognizers.Any());
                ((TapGestureRecognizer)s.GestureRecognizers[0]).SendTapped(s);
            });
            var keys = All(page).OfType<KeyboardButton>().ToList();
            // Down, Move, Up on key "31" types "1"; Down then Cancel on "32" types nothing, so the
            // row holds "1" and not "12".
            Touch(keys.First(k => k.StyleId == "31"), MotionEventActions.Down, MotionEventActions.Move, MotionEventActions.Up);
            Touch(keys.First(k => k.StyleId == "32"), MotionEventActions.Down, MotionEventActions.Cancel);
            Assert.Equal("1", rows[0].Answer);
            var keyboard = page.FindByName<CustomKeyboard>("_wordKeyboard");
            Assert.True(keyboard.IsVisible);
            // The key with StyleId "1002" hides the word keyboard.
            Touch(All(page).OfType<ColorChangableButton>().First(b => b.StyleId == "1002"), MotionEventActions.Down, MotionEventActions.Up);
            Idle();
            Assert.False(keyboard.IsVisible);
            mark = Mark;
            // Touching the page's first AnimateImageButton leads back to ScanPage.
            Touch(On<AnimateImageButton>(page), MotionEventActions.Down, MotionEventActions.Up);
            WaitPage("ScanPage", mark);
        }

        /// <summary>
        /// Keeps the last result string the payment callback gave.
        /// </summary>
        class Paid : IZhifuCallback
        {
            public string Result;

            public void OnResult(string result, ZhiFuPlatform platform) => Result = result;
        }

        [Fact]
        public void Platform_services_answer_from_the_device_and_WeChat_pay_goes_round_trip()
        {
            // The folder is kept to check the database path below.
            var dir = NewDevice();
            Settings.AppVersion = 20;
            Settings.ShownUserAgreement = true;
            WaitPage("Login", Launch());
            Assert.Equal("v2.0.0", Model<LoginViewModel>().AppVersion);
            // Ui returns the permission task from the main thread; Result then blocks only the
            // test thread.
            Assert.True(Ui(() => DependencyService.Get<INativeFunctions>().RequestZxingPermission()).Result);
            Assert.True(Ui(() => DependencyService.Get<INativeFunctions>().GetZxingPermission()).Result);
            var files = DependencyService.Get<IFileHelper>();
            // The database lies under the device folder, in files/Databases.
            Assert.Equal(Path.Combine(dir, "files", "Databases", "math.db3"), files.GetDbFilePath("math.db3"));
            Assert.True(Ui(() => files.RequestStoragePermission()).Result);
            var activity = Platform.CurrentActivity;
            Assert.IsType<MainActivity>(activity);
            var screen = DependencyService.Get<IScreenOrientationManager>();
            Ui(() => { screen.ForcePortrait(); screen.ForceLandscape(); });
            Assert.Equal(Android.Content.PM.ScreenOrientation.Landscape, activity.RequestedOrientation);
            // After Portrait then Landscape, going back gives Portrait: the orientation before the
            // last forced one.
            Ui(screen.ForcePreScreenOrientation);
            Assert.Equal(Android.Content.PM.ScreenOrientation.Portrait, activity.RequestedOrientation);
            var paid = new Paid();
            // Makes the WeChat API answer as paid; reset in finally so no later test gets a paid
            // answer by itself.
            WXAPIFactory.AnswerPaid = true;
            try
            {
                Ui(() => DependencyService.Get<IZhiFuManager>().OnPay("{\"AppId\":\"wxapp\",\"PrepayId\":\"o1\"}", ZhiFuPlatform.WechatPay, paid));
            }
            finally
            {
                WXAPIFactory.AnswerPaid = false;
            }
            Assert.Equal("0", paid.Result);
            // Recreated while paying (as by a rotation), the activity still takes WeChat's answer.
            Ui(() => WePayStatics.StartPay(Launcher.Start<WXPayEntryActivity>()));
            // The callback is called again, now with an empty result, and the current activity is
            // unchanged.
            Assert.Equal("", paid.Result);
            Assert.Same(activity, Platform.CurrentActivity);
        }
    }
}

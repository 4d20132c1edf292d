using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Host;
using Android.Runtime;
using FreshMvvm;
using Math.Student;
using Math.Student.Droid;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Math.Tests
{
    /// <summary>
    /// Starts the app as Android does (MainApplication, then MainActivity) on the host stand-in's main loop,
    /// against stubs/Server on a free loopback port, with a fresh device folder per start unless kept.
    /// </summary>
    public static class AppHarness
    {
        public const string Account = "13800000001", Password = "abc123";
        static readonly WebApplication server;
        public static readonly Server.State State;
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);

        static AppHarness()
        {
            server = Server.Program.Build(new[] { "--urls", "http://127.0.0.1:0" });
            server.StartAsync().Wait();
            State = server.Services.GetRequiredService<Server.State>();
            // Set where it is read too: another test may have read the setting already.
            Environment.SetEnvironmentVariable("MATH_SERVER_DOMAIN", server.Urls.First() + "/");
            Math.Shared.CommonConstant.URL_SERVER_DOMAIN = server.Urls.First() + "/";
            MainLoop.Start();
        }

        public static string NewDevice()
        {
            var dir = Path.Combine(Path.GetTempPath(), "math-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MATH_DEVICE_DIR", dir);
            return dir;
        }

        /// <summary>Launches the app on the current device folder; returns the index of the first line it prints.</summary>
        public static int Launch()
        {
            Idle();
            var mark = Output.Lines.Count;
            Ui(() =>
            {
                PopupNavigation.Instance.PopAllAsync(false);
                new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
                Launcher.Start<MainActivity>();
            });
            return mark;
        }

        /// <summary>A device past the guide and the agreement, with the seed account saved for auto-login.</summary>
        public static int LaunchSignedIn(string account = Account, string password = Password)
        {
            NewDevice();
            Settings.AppVersion = 20;
            Settings.ShownUserAgreement = true;
            Settings.Help1Displayed = true;
            Settings.AutoLogin = true;
            Settings.LastUsername = account;
            Settings.LastPassword = password;
            var mark = Launch();
            WaitLine("Page: ScanPage", mark);
            return mark;
        }

        public static int Mark => Output.Lines.Count;

        public static void WaitLine(string line, int from)
            => Assert.True(Output.WaitFor(line, Timeout, from), $"no '{line}' after line {from}:\n" + string.Join("\n", Output.Lines.Skip(from)));

        public static void WaitPage(string name, int from) => WaitLine("Page: " + name, from);

        /// <summary>Runs on the main thread and waits for the result; fails when the loop has stopped on a crash.</summary>
        public static T Ui<T>(Func<T> func)
        {
            if (MainLoop.IsMainThread)
                return func();
            var run = Task.Run(() => MainLoop.Run(func));
            Assert.True(run.Wait(Timeout), "the main loop does not answer");
            return run.Result;
        }

        public static void Ui(Action action) => Ui(() => { action(); return 0; });

        /// <summary>Waits until the main loop and the app's server calls have been quiet for a while.</summary>
        public static void Idle()
        {
            var quiet = TimeSpan.FromMilliseconds(700);
            do
                MainLoop.WaitIdle(quiet, Timeout);
            while (DateTime.UtcNow - State.LastCall < quiet);
        }

        /// <summary>Waits until the condition, read on the main thread with the server's state locked, holds.</summary>
        public static void Until(Func<bool> done)
            => Assert.True(SpinWait.SpinUntil(() => Ui(() => { lock (State) return done(); }), Timeout), "timed out");

        /// <summary>The page on top: the top popup, else the top modal page, else the main page (through its navigation).</summary>
        public static Page Top() => Ui(() =>
        {
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0)
                return popups.Last();
            var main = Application.Current.MainPage;
            var modal = main.Navigation.ModalStack;
            var page = modal.Count > 0 ? modal.Last() : main;
            return page is NavigationPage nav ? nav.CurrentPage : page;
        });

        /// <summary>The page model of the top page.</summary>
        public static T Model<T>() where T : FreshBasePageModel => Assert.IsType<T>(Top().BindingContext);

        /// <summary>Executes a command on the main thread, as a tap does.</summary>
        public static void Tap(System.Windows.Input.ICommand command, object parameter = null)
            => Ui(() => command.Execute(parameter));
    }
}

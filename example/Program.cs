// Does what Android does when the app is launched: on the main thread it creates the application and runs its
// OnCreate, then creates the main activity and runs its OnCreate. The main loop then runs until the app has been
// idle for a second, or for at most MATH_EXAMPLE_SECONDS (default 30).
using System;
using Android.Host;
using Android.Runtime;
using Math.Student.Droid;

MainLoop.Post(() =>
{
    new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
    Launcher.Start<MainActivity>();
});
MainLoop.Loop(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(int.Parse(Environment.GetEnvironmentVariable("MATH_EXAMPLE_SECONDS") ?? "30")));

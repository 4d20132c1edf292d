// Stands in for Android's launch of an app's activity: the framework starts it as the top activity (OnCreate,
// OnStart, OnResume) on the main thread.
using Android.App;
using Android.Content;

namespace Android.Host
{
    public static class Launcher
    {
        /// <summary>Starts the activity and returns it; call it on the main loop.</summary>
        public static TActivity Start<TActivity>() where TActivity : Activity
        {
            Application.Context.StartActivity(new Intent(Application.Context, typeof(TActivity)));
            return (TActivity)Activity.Top;
        }
    }
}

// Stands in for Xamarin.Essentials on Android: the app context, the activity in front, and runtime permissions
// asked through the activity (the stand-in device's user allows them; see Activity.RequestPermissions).
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        static global::Android.App.Application s_application;
        static readonly Dictionary<int, TaskCompletionSource<PermissionStatus>> s_requests = new Dictionary<int, TaskCompletionSource<PermissionStatus>>();
        static int s_lastRequestCode;

        public static Context AppContext => (Context)s_application ?? global::Android.App.Application.Context;

        /// <summary>
        /// Read from Activity.Top whether or not Init ran, unlike Xamarin.Essentials, which tracks
        /// the activity through lifecycle callbacks that Init registers.
        /// </summary>
        public static Activity CurrentActivity => Activity.Top;

        public static void Init(global::Android.App.Application application) => s_application = application;

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            TaskCompletionSource<PermissionStatus> request;
            lock (s_requests)
            {
                if (!s_requests.TryGetValue(requestCode, out request))
                    return;
                s_requests.Remove(requestCode);
            }
            request.TrySetResult(System.Array.TrueForAll(grantResults, r => r == Permission.Granted) ? PermissionStatus.Granted : PermissionStatus.Denied);
        }

        /// <summary>Asks the activity in front; the answer comes back through OnRequestPermissionsResult.</summary>
        internal static Task<PermissionStatus> RequestAsync(string permission)
        {
            var request = new TaskCompletionSource<PermissionStatus>();
            int code;
            lock (s_requests)
                s_requests[code = ++s_lastRequestCode] = request;
            CurrentActivity.RequestPermissions(new[] { permission }, code);
            return request.Task;
        }
    }

    public enum PermissionStatus
    {
        Denied = 1,
        Granted = 3,
    }

    public static class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
            => new TPermission().CheckStatusAsync();

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
            => new TPermission().RequestAsync();

        public abstract class BasePermission
        {
            protected abstract string AndroidPermission { get; }

            public Task<PermissionStatus> CheckStatusAsync()
                => Task.FromResult(Platform.AppContext.CheckSelfPermission(AndroidPermission) == Permission.Granted
                    ? PermissionStatus.Granted : PermissionStatus.Denied);

            /// <summary>
            /// The manifest is not checked here, unlike Xamarin.Essentials, which throws
            /// PermissionException when the permission is not declared there.
            /// </summary>
            public async Task<PermissionStatus> RequestAsync()
                => await CheckStatusAsync() == PermissionStatus.Granted ? PermissionStatus.Granted : await Platform.RequestAsync(AndroidPermission);
        }

        public class Camera : BasePermission
        {
            protected override string AndroidPermission => "android.permission.CAMERA";
        }

        public class StorageRead : BasePermission
        {
            protected override string AndroidPermission => "android.permission.READ_EXTERNAL_STORAGE";
        }

        public class StorageWrite : BasePermission
        {
            protected override string AndroidPermission => "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

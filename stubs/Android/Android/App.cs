// Stands in for Mono.Android's Android.App: one task of activities kept in a list (top last) with their lifecycle
// calls, the application object, and a notification manager that prints each notice and keeps it.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool MainLauncher { get; set; }
        public bool Exported { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; } = ScreenOrientation.Unspecified;
        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    public class Application : ContextWrapper
    {
        static Application s_current;

        public Application() : base((Android.Content.Context)null)
        {
            s_current = this;
        }

        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            s_current = this;
        }

        /// <summary>The application context: the app's Application object (a plain one if none was made).</summary>
        public static Context Context => s_current ?? new Application();

        public virtual void OnCreate()
        {
        }

        public virtual void OnTerminate()
        {
        }
    }

    public class Activity : ContextWrapper
    {
        static readonly List<Activity> s_task = new List<Activity>();
        bool _creating;
        Intent _intent;
        ScreenOrientation? _orientation;

        public Activity() : base((Context)null)
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The activity in front, or null.</summary>
        internal static Activity Top
        {
            get { lock (s_task) return s_task.Count == 0 ? null : s_task[s_task.Count - 1]; }
        }

        public Intent Intent
        {
            get => _intent ?? (_intent = new Intent());
            set => _intent = value;
        }

        public Window Window { get; } = new Window();

        public bool IsFinishing { get; private set; }

        /// <summary>Starts as the manifest (ActivityAttribute) says.</summary>
        public ScreenOrientation RequestedOrientation
        {
            get => _orientation ?? GetType().GetCustomAttribute<ActivityAttribute>()?.ScreenOrientation ?? ScreenOrientation.Unspecified;
            set => _orientation = value;
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        public virtual void OnBackPressed() => Finish();

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        /// <summary>No layout files exist: nothing to inflate, and no view has an id.</summary>
        public virtual void SetContentView(int layoutResID)
        {
        }

        /// <summary>
        /// Always null here, whatever the id. Android returns the matching view from the content
        /// view.
        /// </summary>
        public View FindViewById(int id) => null;

        /// <summary>The device's user allows every permission asked for.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // Android shows a prompt and reports later, but here the answer comes synchronously
            // inside this call. Every permission is recorded as granted, and the new array holds
            // its default, 0, which is Permission.Granted.
            var results = new Permission[permissions.Length];
            lock (GrantedPermissions)
                GrantedPermissions.UnionWith(permissions);
            OnRequestPermissionsResult(requestCode, permissions, results);
        }

        /// <summary>
        /// nonRoot is ignored and the result is always true, while Android returns false when
        /// nonRoot is false and the activity is not the task's root. The front activity is only
        /// paused and stopped and stays in the task list.
        /// </summary>
        public bool MoveTaskToBack(bool nonRoot)
        {
            var top = Top;
            top?.OnPause();
            top?.OnStop();
            return true;
        }

        public void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            if (!_creating)
                Destroy();
        }

        void Destroy()
        {
            bool wasTop = this == Top;
            if (wasTop)
                OnPause();
            lock (s_task)
                s_task.Remove(this);
            if (wasTop && Top is Activity below)
            {
                below.OnStart();
                below.OnResume();
            }
            OnStop();
            OnDestroy();
        }

        /// <summary>Android's part of StartActivity: a single-top activity already in front gets the intent
        /// through OnNewIntent; otherwise a new instance is made, goes on top and runs OnCreate, OnStart,
        /// OnResume while the one below pauses and stops.</summary>
        internal static void Launch(Intent intent)
        {
            var type = FindType(intent.Component?.ClassName);
            if (type == null || !typeof(Activity).IsAssignableFrom(type))
                return;
            var top = Top;
            if (top != null && top.GetType() == type && type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode == LaunchMode.SingleTop)
            {
                top.OnNewIntent(intent);
                return;
            }
            var activity = (Activity)Activator.CreateInstance(type, true);
            activity.Intent = intent;
            top?.OnPause();
            lock (s_task)
                s_task.Add(activity);
            activity._creating = true;
            activity.OnCreate(null);
            activity._creating = false;
            if (activity.IsFinishing)
            {
                activity.Destroy();
                return;
            }
            activity.OnStart();
            activity.OnResume();
            top?.OnStop();
        }

        static Type FindType(string className)
        {
            if (className == null)
                return null;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                if (assembly.GetType(className) is Type type)
                    return type;
            return null;
        }
    }

    public class Notification : Java.Lang.Object
    {
        internal Notification(string channelId, string title, string text, PendingIntent contentIntent)
        {
            ChannelId = channelId;
            Title = title;
            Text = text;
            ContentIntent = contentIntent;
        }

        public string ChannelId { get; }

        public string Title { get; }

        public string Text { get; }

        public PendingIntent ContentIntent { get; }

        /// <summary>The id it was last posted with.</summary>
        public int Id { get; internal set; }
    }

    public enum NotificationImportance
    {
        None = 0,
        Default = 3,
        High = 4,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }

        public string Name { get; }

        public string Description { get; set; }

        public NotificationImportance Importance { get; set; }

        /// <summary>
        /// Lights, vibration and badge settings are dropped here. Android keeps them on the
        /// channel.
        /// </summary>
        public void EnableLights(bool lights)
        {
        }

        public void EnableVibration(bool vibration)
        {
        }

        public void SetShowBadge(bool showBadge)
        {
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();
        readonly Dictionary<string, NotificationChannel> _channels = new Dictionary<string, NotificationChannel>();

        NotificationManager()
        {
        }

        /// <summary>Every notification posted, oldest first (CancelAll does not clear it): for tests.</summary>
        public static List<Notification> Posted { get; } = new List<Notification>();

        /// <summary>Posts a notification: prints one line "Notify: title | text" and keeps it in Posted.</summary>
        public void Notify(int id, Notification notification)
        {
            notification.Id = id;
            lock (Posted)
                Posted.Add(notification);
            Android.Host.Output.Print($"Notify: {notification.Title} | {notification.Text}");
        }

        /// <summary>
        /// Empty here, so nothing is withdrawn. Android removes all of the app's shown
        /// notifications.
        /// </summary>
        public void CancelAll()
        {
        }

        public NotificationChannel GetNotificationChannel(string channelId)
        {
            lock (_channels)
                return channelId != null && _channels.TryGetValue(channelId, out var channel) ? channel : null;
        }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (_channels)
                _channels[channel.Id] = channel;
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 134217728,
    }

    public class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent[] intents)
        {
            Intents = intents;
        }

        public Intent[] Intents { get; }

        /// <summary>
        /// Context, requestCode and flags are ignored, and each call makes a new object that only
        /// holds the intents. Android instead matches an existing pending intent by request code
        /// and intent, and may reuse it.
        /// </summary>
        public static PendingIntent GetActivities(Context context, int requestCode, Intent[] intents, PendingIntentFlags flags)
            => new PendingIntent(intents);
    }

    /// <summary>A dialog is answered as the host answers alerts: it prints "Alert:  | message" (no title) and taps the
    /// positive button (or the negative one when there is none).</summary>
    public class AlertDialog : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            string _message;
            EventHandler<DialogClickEventArgs> _positive, _negative;

            public Builder(Context context)
            {
            }

            public Builder SetMessage(string message)
            {
                _message = message;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _positive = handler;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _negative = handler;
                return this;
            }

            public AlertDialog Show()
            {
                var dialog = new AlertDialog();
                Android.Host.Output.Print($"Alert:  | {_message}");
                if (_positive != null)
                    _positive(dialog, new DialogClickEventArgs(-1));
                else
                    _negative?.Invoke(dialog, new DialogClickEventArgs(-2));
                return dialog;
            }
        }
    }
}

// Stands in for the AndroidX bindings the app calls: the notification builder/compat helpers and SwitchCompat.
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;

namespace AndroidX.Core.App
{
    public class NotificationCompat
    {
        public const int PriorityHigh = 1;
        public const int VisibilityPublic = 1;
        public const int DefaultAll = -1;

        public class Builder : Java.Lang.Object
        {
            readonly string _channelId;
            string _title, _text;
            PendingIntent _contentIntent;

            public Builder(Context context, string channelId)
            {
                _channelId = channelId;
            }

            /// <summary>
            /// These settings are dropped in this stub, unlike AndroidX, which puts them on the
            /// notification it builds.
            /// </summary>
            public Builder SetPriority(int pri) => this;
            public Builder SetVisibility(int visibility) => this;
            public Builder SetLargeIcon(Bitmap icon) => this;
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetFullScreenIntent(PendingIntent intent, bool highPriority) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetWhen(long when) => this;
            public Builder SetShowWhen(bool show) => this;
            public Builder SetDefaults(int defaults) => this;

            public Builder SetContentTitle(string title)
            {
                _title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                _text = text;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                _contentIntent = intent;
                return this;
            }

            public Notification Build() => new Notification(_channelId, _title, _text, _contentIntent);
        }
    }

    public class NotificationManagerCompat : Java.Lang.Object
    {
        NotificationManagerCompat()
        {
        }

        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();

        /// <summary>The app's notification switch is on.</summary>
        public bool AreNotificationsEnabled() => true;
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class SwitchCompat : TextView
    {
        public SwitchCompat(Context context) : base(context)
        {
        }

        public ColorStateList TrackTintList { get; set; }

        public Drawable ThumbDrawable { get; set; } = new Drawable();
    }
}

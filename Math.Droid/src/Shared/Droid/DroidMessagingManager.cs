/*
 * Bridges the shared messaging interface to the NIM instant-messaging SDK on Android and posts the
 * app's own system notifications. Setup configures the SDK with options from NimSDKOptionConfig,
 * creates the message notification channel and gives AimCache a name-to-drawable map. Init then
 * starts the SDK and registers the online-status and custom-notification observers, guarded by
 * _initialized so repeated Init or Release calls do nothing extra. Login and profile updates wrap
 * the shared IRequestCallback in SDK callbacks that hold it only weakly. Custom notifications are
 * parsed into MessageAttach, passed to the manager's MessageObserver and shown on the channel from
 * NotificationChannelCompat26.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using AndroidX.Core.App;
using Com.Aimnext.Nim.Api;
using Com.Netease.Nim.Uikit.Api;
using Com.Netease.Nim.Uikit.Api.Wrapper;
using Com.Netease.Nim.Uikit.Common.Util.Sys;
using Com.Netease.Nimlib.Sdk;
using Com.Netease.Nimlib.Sdk.Mixpush;
using Com.Netease.Nimlib.Sdk.Msg;
using Com.Netease.Nimlib.Sdk.Msg.Model;
using Com.Netease.Nimlib.Sdk.Team.Model;
using Com.Netease.Nimlib.Sdk.Uinfo;
using Math.Shared.Interface;
using Math.Shared.Model;
using Math.Shared.Service;
using Math.Student.Droid;
using Newtonsoft.Json;
using Java.Lang;
using Java.IO;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using System;
using StringBuilder = System.Text.StringBuilder;
using Debug = System.Diagnostics.Debug;
using IRequestCallback = Math.Shared.Interface.IRequestCallback;

[assembly: Dependency(typeof(Math.Shared.Droid.DroidMessagingManager))]
namespace Math.Shared.Droid
{
    /// <summary>
    /// Registered through the Dependency attribute above, so shared code resolves it as
    /// IMessagingManager; the instance's _initialized flag tracks whether the SDK has been started.
    /// </summary>
    public class DroidMessagingManager : IMessagingManager
    {
        /// <summary>
        /// Set by Init and cleared by Release, so the SDK is not started twice and observers are
        /// not registered twice.
        /// </summary>
        private bool _initialized = false;

        /// <summary>
        /// Read by CustomNotificationObserver each time a notification arrives; while it is null,
        /// incoming custom notifications are dropped and no status-bar notification is built.
        /// </summary>
        public IMessageObserver MessageObserver { get; set; }

        
        /// <summary>
        /// Static because it needs only the application context; the channel is created here so it
        /// already exists when the first notification is posted.
        /// </summary>
        public static void Setup()
        {
            Context context = Platform.AppContext;
            NimApi.ConfigSDK(context, NimSDKOptionConfig.GetSDKOptions(context), false);
            NotificationChannelCompat26.CreateNIMMessageNotificationChannel(context);
            // Values are boxed as Java Integer because the map is handed to Java-side code.
            Dictionary<string, Integer> R_drawable_map = new Dictionary<string, Integer>();
            R_drawable_map.Add("avatar_student", Integer.ValueOf(Resource.Drawable.avatar_student));
            R_drawable_map.Add("avatar_teacher", Integer.ValueOf(Resource.Drawable.avatar_student));
            AimCache.SetResourceMap(R_drawable_map);
        }

        public void Init()
        {
            if (!_initialized)
            {
                // Starts the SDK with the UIKit cache directory built by GetUIKitOptions.
                NimApi.InitSDKDelay(NimSDKOptionConfig.GetUIKitOptions(Platform.AppContext), null);
                NimApi.RegisterOnlineStatusObserver(new OnlineStateChangedCallback());
                // The observer holds this manager weakly and reads MessageObserver when a
                // notification is delivered, not when it is registered.
                NimApi.RegisterCustomNotificationObserver(new CustomNotificationObserver(this));

                _initialized = true;
            }
        }

        public void Release()
        {
            // Logout and clearing notifications run even when the SDK was never initialized; only
            // the SDK release is guarded by the flag.
            Logout();

            if (_initialized)
            {
                NimApi.Release();
                _initialized = false;
            }
        }

        public void Login(IRequestCallback callback)
        {
            // Credentials come from MathApp.LoginInfo, so they must be set before this call; the
            // result reaches callback through CommonNativeCallback.
            NimApi.Login(MathApp.LoginInfo.IMId, MathApp.LoginInfo.IMToken,
                         new CommonNativeCallback(callback));
        }

        public void Logout()
        {
            NimApi.Logout();

            // Clears every notification this app has posted, including those built by
            // CustomNotificationObserver, so none are left after logout.
            var notificationManager = (NotificationManager)Platform.AppContext.GetSystemService(Context.NotificationService);
            notificationManager.CancelAll();
        }

        public void SetPushNotificationEnable(bool enable)
        {
            NimApi.EnableNotification(enable);
        }

        public void UpdateAvatar(string avatarPath, IRequestCallback callback)
        {
            // UpdateUserInfoCallback forwards the SDK result to callback the same way
            // CommonNativeCallback does.
            NimApi.UpdateAvatar(avatarPath, new UpdateUserInfoCallback(callback));
        }

        public void UpdateUserName(string name, IRequestCallback callback)
        {
            NimApi.UpdateName(name, new UpdateUserInfoCallback(callback));
        }

        public void BackApplication()
        {
            // Sends the whole task to the background without finishing it; with false it has an
            // effect only when the current activity is the task's root.
            Platform.CurrentActivity.MoveTaskToBack(false);
        }

        /// <summary>
        /// 申请打开app的通知
        /// </summary>
        public void RequestEnableNotify()
        {
            // NIMChannelId is null below Android O, so there only the app-wide notification switch
            // is checked.
            NotificationRequestHelper.RequestNotification(Platform.AppContext, NotificationChannelCompat26.NIMChannelId);
        }
    }

    /// <summary>
    /// Adapts the SDK's Java callback to the shared IRequestCallback. The target is held through a
    /// WeakReference: if the caller's callback has been garbage-collected, the result is silently
    /// dropped, so callers must keep their callback referenced until it fires.
    /// </summary>
    class CommonNativeCallback : Java.Lang.Object, Com.Netease.Nimlib.Sdk.IRequestCallback
    {
        private readonly System.WeakReference<IRequestCallback> _callback;

        public CommonNativeCallback(IRequestCallback callback)
        {
            _callback = new System.WeakReference<IRequestCallback>(callback);
        }

        public void OnException(Throwable exception)
        {
            if (_callback.TryGetTarget(out IRequestCallback callback))
            {
                // Only the Throwable's message text is passed on.
                callback.OnException(exception.Message);
            }
        }

        public void OnFailed(int code)
        {
            if (_callback.TryGetTarget(out IRequestCallback callback))
            {
                callback.OnFailed(code);
            }
        }

        public void OnSuccess(Java.Lang.Object result)
        {
            if (_callback.TryGetTarget(out IRequestCallback callback))
            {
                // The raw Java object is passed through unconverted; the receiver has to cast it.
                callback.OnSuccess(result);
            }
        }
    }

    /// <summary>
    /// Same weak forwarding as CommonNativeCallback, used for avatar and name updates.
    /// </summary>
    class UpdateUserInfoCallback : Java.Lang.Object, Com.Netease.Nimlib.Sdk.IRequestCallback
    {
        private readonly System.WeakReference<IRequestCallback> _callback;

        public UpdateUserInfoCallback(IRequestCallback callback)
        {
            _callback = new System.WeakReference<IRequestCallback>(callback);
        }

        public void OnException(Throwable exception)
        {
            if (_callback.TryGetTarget(out IRequestCallback callback))
            {
                callback.OnException(exception.Message);
            }
        }

        public void OnFailed(int code)
        {
            if (_callback.TryGetTarget(out IRequestCallback callback))
            {
                callback.OnFailed(code);
            }
        }

        public void OnSuccess(Java.Lang.Object result)
        {
            if (_callback.TryGetTarget(out IRequestCallback callback))
            {
                callback.OnSuccess(result);
            }
        }
    }

    /// <summary>
    /// Reacts to SDK login-state changes; only Kickout does anything, sending the app through
    /// Relogin with a kicked-offline message.
    /// </summary>
    class OnlineStateChangedCallback : Java.Lang.Object, INimOnlineStatusObserver
    {
        public void OnlineStatusChanged(StatusCode status)
        {
            if (status == StatusCode.Logined)
            {
            }
            else if (status == StatusCode.Kickout)
            {
                (Xamarin.Forms.Application.Current as MathApp).Relogin("您已被踢下线，请确认后重新登录!", true);
            }
        }
    }

    /// <summary>
    /// Receives SDK custom notifications and turns each into a MessageAttach event for the observer
    /// plus a status-bar notification.
    /// </summary>
    class CustomNotificationObserver : Java.Lang.Object, INimNotificationObserver
    {
        System.WeakReference<IMessagingManager> _reference;

        public CustomNotificationObserver(IMessagingManager manager)
        {
            _reference = new System.WeakReference<IMessagingManager>(manager);
        }

        public void OnNofity(CustomNotification notification)
        {
            // A notification without content has nothing to parse and is ignored.
            if (notification.Content == null)
            {
                return;
            }
            // If the manager has been collected, the notification is dropped.
            if (_reference.TryGetTarget(out IMessagingManager manager))
            {
                var observer = manager.MessageObserver;
                if (observer == null)
                {
                    return;
                }
                // Content must be JSON matching MessageAttach; the notification's own Time
                // overwrites any time in the payload.
                MessageAttach attach = JsonConvert.DeserializeObject<MessageAttach>(notification.Content);
                attach.Time = notification.Time;
                // The observer is called before the status-bar notification is posted.
                observer.OnSysNotificationReceived(attach);
                BuildNotification(attach);
            }
        }

        private void BuildNotification(MessageAttach attach)
        {
            // The intent imitates a launcher start of MainActivity, so tapping brings the existing
            // task forward instead of stacking a new copy.
            Intent intent = new Intent(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryLauncher);
            intent.SetComponent(new ComponentName(Platform.AppContext, Class.FromType(typeof(Math.Student.Droid.MainActivity))));
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);
            // Request code 0 with UpdateCurrent makes all these notifications share one
            // PendingIntent, which each call refreshes.
            PendingIntent pendingIntent = PendingIntent.GetActivities(Platform.AppContext, 0, new Intent[] { intent }, PendingIntentFlags.UpdateCurrent);
            // SetWhen uses the time of posting, not attach.Time; on Android O and later the
            // channel's High importance governs heads-up display.
            var builder = new NotificationCompat.Builder(Platform.AppContext, NotificationChannelCompat26.NIMChannelId)
                          .SetPriority(NotificationCompat.PriorityHigh)
                          .SetVisibility(NotificationCompat.VisibilityPublic)
                          .SetLargeIcon(BitmapFactory.DecodeResource(Platform.AppContext.Resources, Resource.Drawable.ic_app_logo))
                          .SetSmallIcon(Resource.Drawable.push_notify)
                          .SetContentTitle(attach.Title)
                          .SetContentText(attach.Msg)
                          .SetFullScreenIntent(pendingIntent, true)
                          .SetAutoCancel(true)
                          .SetWhen(JavaSystem.CurrentTimeMillis())
                          .SetShowWhen(true)
                          .SetContentIntent(pendingIntent)
                          .SetDefaults(NotificationCompat.DefaultAll);
            var notificationManager = (NotificationManager)Platform.AppContext.GetSystemService(Context.NotificationService);
            // The id is the attach's SubType, so a newer notification of the same subtype replaces
            // the older one: two messages with SubType 3 leave only the second showing.
            notificationManager.Notify((int)attach.SubType, builder.Build());
        }
    }

    /// <summary>
    /// Builds the option objects that DroidMessagingManager passes to the NIM SDK and UIKit.
    /// </summary>
    class NimSDKOptionConfig
    {
        /// <summary>
        /// One instance shared by every SDKOptions built here.
        /// </summary>
        private static IMessageNotifierCustomization messageNotifierCustomization = new MyMessageNotifierCustomization();
        internal const string TEST_NOS_SCENE_KEY = "test_nos_scene_key";

        internal static SDKOptions GetSDKOptions(Context context)
        {
            SDKOptions options = new SDKOptions();

            // 如果将新消息通知提醒托管给SDK完成，需要添加以下配置。否则无需设置。
            InitStatusBarNotificationConfig(options);
            // SDK data goes to a "nim" folder in the app cache directory, next to the "app" folder
            // used by GetUIKitOptions.
            options.SdkStorageRootPath = GetAppCacheDir(context) + "/" + "nim"; // 可以不设置，那么将采用默认路径
            options.PreloadAttach = true; // 可以不设置，那么默认不预下载附件
            // Thumbnail width is the screen width times 0.515625, truncated: a 1080-pixel screen
            // gives 556.875, stored as 556.
            options.ThumbnailSize = (int)(0.515625 * ScreenUtil.ScreenWidth); // 可以不设置，那么默认使用原图压缩
            options.UserInfoProvider = new NimUserInfoProvider(context);
            options.MessageNotifierCustomization = messageNotifierCustomization;
            options.SessionReadAck = true;
            options.AnimatedImageThumbnailEnabled = true;
            options.AsyncInitSDK = true;
            options.ReducedIM = false;
            options.CheckManifestConfig = false;
            options.EnableTeamMsgAck = true;
            options.ShouldConsiderRevokedMessageUnreadCount = true;
            options.AppKey = "YOUR_NIM_APP_KEY";
            ConfigServerAddress(options);
            options.LoginCustomTag = "TordeZo_NIM_LOGIN";
            return options;
        }

        internal static UIKitOptions GetUIKitOptions(Context context)
        {
            UIKitOptions options = new UIKitOptions();
            // 设置app图片/音频/日志等缓存目录
            options.AppCacheDir = GetAppCacheDir(context) + "/" + "app";
            return options;
        }

        /// <summary>
        /// Notify content and ticker return null; only the revoke tip is built here, by
        /// MessageRevokeTip.
        /// </summary>
        private class MyMessageNotifierCustomization : Java.Lang.Object, IMessageNotifierCustomization
        {
            public string MakeNotifyContent(string nick, IMMessage message)
            {
                return null;
            }

            public string MakeTicker(string nick, IMMessage message)
            {
                return null;
            }

            public string MakeRevokeMsgTip(string revokeAccount, IMMessage item)
            {
                return MessageRevokeTip.GetRevokeTipContent(item, revokeAccount);
            }
        }

        private static NosTokenSceneConfig CreateNosTokenScene()
        {
            NosTokenSceneConfig nosTokenSceneConfig = new NosTokenSceneConfig();
            nosTokenSceneConfig.UpdateDefaultIMSceneExpireTime(1);
            nosTokenSceneConfig.UpdateDefaultProfileSceneExpireTime(2);
            nosTokenSceneConfig.AppendCustomScene(TEST_NOS_SCENE_KEY, 4);
            return nosTokenSceneConfig;
        }

        /**
         * 配置APP保存图片/语音/文件/log等数据的目录
         * 这里示例用SD卡的应用扩展存储目录
         */
        internal static string GetAppCacheDir(Context context)
        {
            // Stays null when there is no external cache directory or resolving its canonical path
            // throws IOException; either case triggers the fallback below.
            string storageRootPath = null;

            try
            {
                // SD卡应用扩展存储区(APP卸载后，该目录下被清除，用户也可以在设置界面中手动清除)，请根据APP对数据缓存的重要性及生命周期来决定是否采用此缓存目录.
                // 该目录中存储重要数据可能会被误删，尽量不要将生命周期较长的文件存储在此
                // 请不要将关键性的数据存储在此
                if (context.ExternalCacheDir != null)
                {
                    storageRootPath = context.ExternalCacheDir.CanonicalPath;
                }
            }
            catch (IOException e)
            {
                e.PrintStackTrace();
            }

            // The fallback is a folder named after the package, directly under the shared external
            // storage root.
            if (string.IsNullOrEmpty(storageRootPath))
            {
                // SD卡应用公共存储区(APP卸载后，该目录不会被清除，下载安装包可以放在这里缓存)
                storageRootPath = Android.OS.Environment.ExternalStorageDirectory + "/" + context.PackageName;
            }
            // Callers append "/nim" or "/app" to this result.
            return storageRootPath;
        }

        private static void ConfigServerAddress(SDKOptions options)
        {
        }

        private static void InitStatusBarNotificationConfig(SDKOptions options)
        {
            //load推送自定义通知栏样式配置
            options.StatusBarNotificationConfig = LoadStatusBarNotificationConfig();
        }

        private static StatusBarNotificationConfig LoadStatusBarNotificationConfig()
        {
            // Settings for SDK-managed status-bar notifications; the LED cycles 1000 ms on and
            // 1500 ms off, a 2.5-second period.
            return new StatusBarNotificationConfig
            {
                NotificationSmallIconId = Resource.Drawable.ic_app_logo,
                NotificationFolded = true,
                LedARGB = (int)Android.Graphics.Color.Green,
                LedOnMs = 1000,
                LedOffMs = 1500,
                ShowBadge = true
                // 其他选项见 StatusBarNotificationConfig 中的变量定义
            };
        }

        /// <summary>
        /// 三方推送厂商Push配置
        /// </summary>
        /// <returns>三方推送厂商Push配置</returns>
        private static MixPushConfig BuildMixPushConfig()
        {
            return new MixPushConfig();
        }
    }

    /// <summary>
    /// Owns the one notification channel used both by SDK messages and by
    /// CustomNotificationObserver; nothing is done when the device or the app's target is below
    /// Android O.
    /// </summary>
    class NotificationChannelCompat26
    {
        private const string CHANNEL_ID = "math_notify_channel_sys_student";

        private const string CHANNEL_DESC = "班级相关等系统通知使用";

        private const string CHANNEL_NAME = "系统消息通知";

        /// <summary>
        /// Null below O, where NotificationCompat.Builder ignores the channel id, so callers can
        /// pass it unconditionally.
        /// </summary>
        internal static string NIMChannelId
        {
            get
            {
                if (IsBuildAndTargetO(Platform.AppContext))
                {
                    return CHANNEL_ID;
                }
                else return null;
            }
        }

        /// <summary>
        /// Repeated calls are harmless: an existing channel with this id is returned as is, so
        /// later changes to its name, importance or lights do not reach devices that already have
        /// it. Returns null below O or when the NotificationManager is unavailable.
        /// </summary>
        internal static NotificationChannel CreateNIMMessageNotificationChannel(Context context)
        {
            if (!IsBuildAndTargetO(context))
            {
                return null;
            }
            NotificationChannel msgChannel = null;
            var mNotificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
            if (mNotificationManager != null)
            {
                msgChannel = mNotificationManager.GetNotificationChannel(CHANNEL_ID);
                if (msgChannel == null)
                {
                    msgChannel = BuildNIMMessageChannel();
                    mNotificationManager.CreateNotificationChannel(msgChannel);
                }
            }
            return msgChannel;
        }

        private static NotificationChannel BuildNIMMessageChannel()
        {
            // Once the channel exists, the user rather than this code controls its importance and
            // lights.
            NotificationChannel msgChannel = new NotificationChannel(CHANNEL_ID, CHANNEL_NAME, NotificationImportance.High)
            {
                Description = CHANNEL_DESC
            };
            msgChannel.EnableLights(true);
            msgChannel.EnableVibration(true);
            msgChannel.SetShowBadge(true);
            return msgChannel;
        }

        private static bool IsBuildAndTargetO(Context context)
        {
            // Both the device and the app's targetSdkVersion must be at least O; an app targeting
            // lower levels on a newer device gets a null channel id and no channel.
            return Build.VERSION.SdkInt >= BuildVersionCodes.O && context.ApplicationInfo.TargetSdkVersion >= BuildVersionCodes.O;
        }
    }

    /// <summary>
    /// Checks whether the app can show notifications on the message channel and, if not, offers to
    /// open system settings.
    /// </summary>
    class NotificationRequestHelper
    {

        public static void RequestNotification(Context context, string channelId)
        {
            if (IsNotificationEnabled(context, channelId))
            {
                return;
            }
            // The dialog needs an activity window, so it uses the current activity rather than the
            // passed context; the negative button just closes it.
            new AlertDialog.Builder(Platform.CurrentActivity)
                .SetMessage("推送通知未开启，可能无法收到通知，去开启吗？")
                .SetPositiveButton("去开启", (s, e) =>
                {
                    RequestEnableNotification(context, channelId);
                })
                .SetNegativeButton("下次", (s, e) => { })
                .Show();
        }

        private static bool IsNotificationEnabled(Context context, string channelId)
        {
            NotificationManagerCompat notificationManagerCompat = NotificationManagerCompat.From(context);
            var notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
            bool isAppNotificationEnabled = notificationManagerCompat.AreNotificationsEnabled();

            // Before O there are no channels, so the app-wide switch decides; the same holds when
            // the NotificationManager cannot be obtained.
            if (notificationManager == null || Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                // Android 8.0 以上通过 notificationChannel设置是否启用推送通知，向下兼容
                return isAppNotificationEnabled;
            }
            // 推送通知渠道对应的 ChannelId，请参考文档 4.1.3 第1.2点
            NotificationChannel channel = notificationManager.GetNotificationChannel(channelId);
            if (channel == null)
            {
                // A missing channel is created on the spot; if the app targets below O this
                // returns null and the check reports disabled.
                channel = NotificationChannelCompat26.CreateNIMMessageNotificationChannel(context);
            }
            // 渠道通知启用且App通知启用
            return isAppNotificationEnabled && channel != null && channel.Importance != NotificationImportance.None;
        }

        /**
         * 请求打开通知
         */
        private static void RequestEnableNotification(Context context, string channelId)
        {
            try
            {
                //启动应用通知设置界面，请参考文档中“ 4.2.4 启用/关闭通知”部分
                Intent intent = new Intent();
                //适配8.0
                intent.SetAction("android.settings.APP_NOTIFICATION_SETTINGS");
                // On O and later the settings screen opens for the given channel through the
                // standard extras; from Lollipop up to O the package name and uid are passed
                // instead.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    intent.PutExtra(Android.Provider.Settings.ExtraAppPackage, context.PackageName);
                    intent.PutExtra(Android.Provider.Settings.ExtraChannelId, channelId);
                }
                else if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    //适配5.0
                    intent.PutExtra("app_package", context.PackageName);
                    intent.PutExtra("app_uid", context.ApplicationInfo.Uid);
                }
                Platform.CurrentActivity.StartActivity(intent);
            }
            catch (Java.Lang.Exception ex)
            {
                //处理抛出的异常，启动应用详情设置界面，请参考文档中“ 4.2.4 启用/关闭通知”部分
                Intent intent = new Intent();
                // If the notification settings screen cannot be started, the app's details page is
                // opened instead, addressed by a package: URI.
                intent.SetAction("android.settings.APPLICATION_DETAILS_SETTINGS");
                var uri = Android.Net.Uri.FromParts("package", context.PackageName, null);
                intent.SetData(uri);
                Platform.CurrentActivity.StartActivity(intent);
            }
        }
    }
}

// Stands in for the NetEase NIM SDK and UIKit bindings and the Aimnext NIM wrapper (Com.Aimnext.Nim.Api) the app
// calls. The IM service is not reachable: login, name and avatar updates succeed at once through the callback;
// the service keeps the registered observers and tells them something only when a run hands it in
// (NimApi.DeliverCustomNotification, NimApi.DeliverOnlineStatus).
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Runtime;
using Com.Netease.Nim.Uikit.Api;
using Com.Netease.Nimlib.Sdk;
using Com.Netease.Nimlib.Sdk.Msg;
using Com.Netease.Nimlib.Sdk.Msg.Model;
using Com.Netease.Nimlib.Sdk.Uinfo;

namespace Com.Netease.Nimlib.Sdk
{
    public interface IRequestCallback : IJavaObject
    {
        void OnException(Java.Lang.Throwable p0);
        void OnFailed(int p0);
        void OnSuccess(Java.Lang.Object p0);
    }

    public sealed class StatusCode : Java.Lang.Enum
    {
        readonly string _name;

        StatusCode(string name) : base(NewHandle(), JniHandleOwnership.TransferLocalRef)
        {
            _name = name;
        }

        /// <summary>
        /// Only Logined and Kickout exist in this stub; the SDK's StatusCode enum has further
        /// states, such as unlogged, connecting and logging in.
        /// </summary>
        public static StatusCode Logined { get; } = new StatusCode("LOGINED");

        public static StatusCode Kickout { get; } = new StatusCode("KICKOUT");

        public override string ToString() => _name;
    }

    public class StatusBarNotificationConfig : Java.Lang.Object
    {
        public int NotificationSmallIconId { get; set; }
        public bool NotificationFolded { get; set; }
        public int LedARGB { get; set; }
        public int LedOnMs { get; set; }
        public int LedOffMs { get; set; }
        public bool ShowBadge { get; set; }
    }

    public class SDKOptions : Java.Lang.Object
    {
        public string SdkStorageRootPath { get; set; }
        public bool PreloadAttach { get; set; }
        public int ThumbnailSize { get; set; }
        public IUserInfoProvider UserInfoProvider { get; set; }
        public IMessageNotifierCustomization MessageNotifierCustomization { get; set; }
        public bool SessionReadAck { get; set; }
        public bool AnimatedImageThumbnailEnabled { get; set; }
        public bool AsyncInitSDK { get; set; }
        public bool ReducedIM { get; set; }
        public bool CheckManifestConfig { get; set; }
        public bool EnableTeamMsgAck { get; set; }
        public bool ShouldConsiderRevokedMessageUnreadCount { get; set; }
        public string AppKey { get; set; }
        public string LoginCustomTag { get; set; }
        public StatusBarNotificationConfig StatusBarNotificationConfig { get; set; }
    }

    public class NosTokenSceneConfig : Java.Lang.Object
    {
        /// <summary>
        /// The three scene methods have empty bodies here, so no token expiry setting is kept,
        /// unlike the SDK, which applies them to its upload tokens.
        /// </summary>
        public void UpdateDefaultIMSceneExpireTime(int expireTimeByDay)
        {
        }

        public void UpdateDefaultProfileSceneExpireTime(int expireTimeByDay)
        {
        }

        public void AppendCustomScene(string sceneKey, int expireTimeByDay)
        {
        }
    }
}

namespace Com.Netease.Nimlib.Sdk.Msg
{
    public interface IMessageNotifierCustomization : IJavaObject
    {
        string MakeNotifyContent(string nick, IMMessage message);
        string MakeTicker(string nick, IMMessage message);
        string MakeRevokeMsgTip(string revokeAccount, IMMessage item);
    }
}

namespace Com.Netease.Nimlib.Sdk.Msg.Model
{
    public interface IMMessage : IJavaObject
    {
    }

    public class CustomNotification : Java.Lang.Object
    {
        public string Content { get; set; }

        /// <summary>Milliseconds since the epoch.</summary>
        public long Time { get; set; }
    }
}

namespace Com.Netease.Nimlib.Sdk.Mixpush
{
    public class MixPushConfig : Java.Lang.Object
    {
    }
}

namespace Com.Netease.Nimlib.Sdk.Uinfo
{
    public interface IUserInfoProvider : IJavaObject
    {
    }
}

namespace Com.Netease.Nimlib.Sdk.Team.Model { internal static class NamespaceAnchor { } }

namespace Com.Netease.Nim.Uikit.Api
{
    public class UIKitOptions : Java.Lang.Object
    {
        public string AppCacheDir { get; set; }
    }
}

namespace Com.Netease.Nim.Uikit.Api.Wrapper
{
    public class NimUserInfoProvider : Java.Lang.Object, IUserInfoProvider
    {
        public NimUserInfoProvider(Context context)
        {
        }
    }

    public class MessageRevokeTip
    {
        public static string GetRevokeTipContent(IMMessage item, string revokeAccount) => revokeAccount + "撤回了一条消息";
    }
}

namespace Com.Netease.Nim.Uikit.Common.Util.Sys
{
    public class ScreenUtil
    {
        public static int ScreenWidth => global::Android.App.Application.Context.Resources.DisplayMetrics.WidthPixels;
    }
}

namespace Com.Aimnext.Nim.Api
{
    public interface INimOnlineStatusObserver : IJavaObject
    {
        void OnlineStatusChanged(StatusCode p0);
    }

    public interface INimNotificationObserver : IJavaObject
    {
        void OnNofity(CustomNotification p0);
    }

    public class AimCache
    {
        public static IDictionary<string, Java.Lang.Integer> ResourceMap { get; private set; }

        public static void SetResourceMap(IDictionary<string, Java.Lang.Integer> map) => ResourceMap = map;
    }

    public class NimApi
    {
        static readonly List<INimOnlineStatusObserver> s_statusObservers = new List<INimOnlineStatusObserver>();
        static readonly List<INimNotificationObserver> s_notificationObservers = new List<INimNotificationObserver>();

        public static SDKOptions Options { get; private set; }

        /// <summary>The account logged in, or null.</summary>
        public static string Account { get; private set; }

        public static bool NotificationEnabled { get; private set; } = true;

        public static void ConfigSDK(Context context, SDKOptions options, bool mainProcess) => Options = options;

        public static void InitSDKDelay(UIKitOptions options, Java.Lang.Object callback)
        {
        }

        public static void RegisterOnlineStatusObserver(INimOnlineStatusObserver observer)
        {
            lock (s_statusObservers)
                s_statusObservers.Add(observer);
        }

        public static void RegisterCustomNotificationObserver(INimNotificationObserver observer)
        {
            lock (s_notificationObservers)
                s_notificationObservers.Add(observer);
        }

        /// <summary>Drops the observers; a later init registers them again.</summary>
        public static void Release()
        {
            lock (s_statusObservers)
                s_statusObservers.Clear();
            lock (s_notificationObservers)
                s_notificationObservers.Clear();
        }

        /// <summary>Succeeds for any account with a token (code 302, wrong account or token, otherwise); the
        /// online-status observers then hear Logined.</summary>
        public static void Login(string account, string token, IRequestCallback callback)
        {
            if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(token))
            {
                callback.OnFailed(302);
                return;
            }
            Account = account;
            DeliverOnlineStatus(StatusCode.Logined);
            callback.OnSuccess(new Java.Lang.String(account));
        }

        public static void Logout() => Account = null;

        public static void EnableNotification(bool enable) => NotificationEnabled = enable;

        /// <summary>"Uploads" the picture: reports its file URI as the avatar URL (a URL is passed through).</summary>
        public static void UpdateAvatar(string path, IRequestCallback callback)
        {
            if (Uri.TryCreate(path, UriKind.Absolute, out var uri) && !uri.IsFile)
                callback.OnSuccess(new Java.Lang.String(path));
            else if (File.Exists(path))
                callback.OnSuccess(new Java.Lang.String(new Uri(Path.GetFullPath(path)).AbsoluteUri));
            else
                callback.OnException(new Java.Lang.Throwable("file not found: " + path));
        }

        public static void UpdateName(string name, IRequestCallback callback) => callback.OnSuccess(null);

        /// <summary>The IM server sends a custom notification: every registered observer gets it. For runs and
        /// tests.</summary>
        public static void DeliverCustomNotification(CustomNotification notification)
        {
            INimNotificationObserver[] observers;
            lock (s_notificationObservers)
                observers = s_notificationObservers.ToArray();
            foreach (var observer in observers)
                observer.OnNofity(notification);
        }

        /// <summary>The online status changes (e.g. StatusCode.Kickout when the account logs in elsewhere; a
        /// kick-out also ends the login): every registered observer hears it. For runs and tests.</summary>
        public static void DeliverOnlineStatus(StatusCode status)
        {
            if (status == StatusCode.Kickout)
                Account = null;
            INimOnlineStatusObserver[] observers;
            lock (s_statusObservers)
                observers = s_statusObservers.ToArray();
            foreach (var observer in observers)
                observer.OnlineStatusChanged(status);
        }
    }
}

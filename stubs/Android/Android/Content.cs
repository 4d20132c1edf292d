// Stands in for Mono.Android's Android.Content, .PM and .Res: one app on one stand-in device whose folders lie
// under MATH_DEVICE_DIR (default <temp>/math-device): external files dir <dir>/files, external cache <dir>/cache.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Content
{
    internal static class DeviceFolder
    {
        public static string Path => Plugin.DeviceFolder.Path;

        /// <summary>A folder under the device folder, created on demand.</summary>
        public static Java.IO.File Dir(string sub)
        {
            var path = System.IO.Path.Combine(Path, sub);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";

        static readonly Resources s_resources = new Resources();
        static readonly AssetManager s_assets = new AssetManager();
        static readonly ApplicationInfo s_applicationInfo = new ApplicationInfo();
        static readonly PackageManager s_packageManager = new PackageManager();
        static readonly ContentResolver s_contentResolver = new ContentResolver();
        internal static readonly HashSet<string> GrantedPermissions = new HashSet<string>();

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual string PackageName => "com.only.math.student";

        public virtual Resources Resources => s_resources;

        public virtual AssetManager Assets => s_assets;

        public virtual ApplicationInfo ApplicationInfo => s_applicationInfo;

        public virtual PackageManager PackageManager => s_packageManager;

        public virtual ContentResolver ContentResolver => s_contentResolver;

        public virtual Java.IO.File ExternalCacheDir => DeviceFolder.Dir("cache");

        public virtual Java.IO.File GetExternalFilesDir(string type)
            => DeviceFolder.Dir(type == null ? "files" : System.IO.Path.Combine("files", type));

        /// <summary>
        /// Only the notification service is known here, and any other name gives null. Android
        /// returns its other system services for their names.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
            => name == NotificationService ? NotificationManager.Instance : null;

        public Drawable GetDrawable(int id) => Resources.GetDrawable(id);

        /// <summary>
        /// The override configuration is ignored here. The new wrapper reports the same shared
        /// resources as every other context.
        /// </summary>
        public virtual Context CreateConfigurationContext(Configuration overrideConfiguration) => new ContextWrapper(this);

        public virtual Permission CheckSelfPermission(string permission)
        {
            lock (GrantedPermissions)
                return GrantedPermissions.Contains(permission) ? Permission.Granted : Permission.Denied;
        }

        /// <summary>Starts an activity of this app named by the intent's component; an intent for anything else
        /// (settings screens, other apps) opens nothing here.</summary>
        public virtual void StartActivity(Intent intent) => Activity.Launch(intent);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper(Context @base)
        {
            BaseContext = @base;
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context BaseContext { get; }
    }

    public class ContentResolver : Java.Lang.Object
    {
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public ComponentName(Context pkg, Java.Lang.Class cls) : this(pkg.PackageName, cls.Type.FullName)
        {
        }

        public string PackageName { get; }

        public string ClassName { get; }
    }

    [Flags]
    public enum ActivityFlags
    {
        ResetTaskIfNeeded = 0x200000,
        NewTask = 0x10000000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();
        readonly List<string> _categories = new List<string>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = new ComponentName(packageContext.PackageName, type.FullName);
        }

        public string Action { get; set; }

        public ComponentName Component { get; set; }

        public ActivityFlags Flags { get; set; }

        public Android.Net.Uri Data { get; set; }

        public ICollection<string> Categories => _categories;

        public Intent AddCategory(string category)
        {
            _categories.Add(category);
            return this;
        }

        public Intent SetComponent(ComponentName component)
        {
            Component = component;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            _extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => _extras.TryGetValue(name, out var v) ? v as string : null;

        public int GetIntExtra(string name, int defaultValue) => _extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue;
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public Android.OS.BuildVersionCodes TargetSdkVersion { get; set; } = Android.OS.BuildVersionCodes.Q;

        public int Uid { get; set; } = 10123;
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public string VersionName { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
            => new PackageInfo { PackageName = packageName, VersionName = "2.0.0" };
    }
}

namespace Android.Content.Res
{
    /// <summary>The app's resources exist only as ids, so every drawable is a plain one and no name is known.</summary>
    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public Drawable GetDrawable(int id) => new Drawable();

        public int GetIdentifier(string name, string defType, string defPackage) => 0;

        /// <summary>
        /// Always 0 here. Android returns the dimension's size in pixels, or throws for an unknown
        /// id.
        /// </summary>
        public int GetDimensionPixelSize(int id) => 0;
    }

    public class AssetManager : Java.Lang.Object
    {
    }

    public class Configuration : Java.Lang.Object
    {
    }

    public class ColorStateList : Java.Lang.Object
    {
        readonly int[][] _states;
        readonly int[] _colors;

        public ColorStateList(int[][] states, int[] colors)
        {
            _states = states;
            _colors = colors;
        }

        /// <summary>The colour of the first state spec whose states are all in stateSet (an empty spec matches
        /// any state set).</summary>
        public int GetColorForState(int[] stateSet, int defaultColor)
        {
            // Every value in a spec must be present in stateSet here. Android also reads a
            // negative value as a state that must be absent, whereas this loop looks for it like
            // any other.
            for (int i = 0; i < _states.Length; i++)
                if (Array.TrueForAll(_states[i], s => Array.IndexOf(stateSet, s) >= 0))
                    return _colors[i];
            return defaultColor;
        }
    }
}

// Stands in for Mono.Android's Android.OS (all but the main loop): a fixed, plausible device (an API 28
// emulator image; Build.VERSION.SdkInt may be set by tests), external storage = the device folder.
using Android.Content;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        M = 23,
        O = 26,
        P = 28,
        Q = 29,
    }

    public static class Build
    {
        public static string Board => "goldfish_x86_64";
        public static string Brand => "generic_x86_64";
        public static string CpuAbi => "x86_64";
        public static string Display => "sdk_phone_x86_64-userdebug 9 PSR1.180720.122 test-keys";
        public static string Id => "PSR1.180720.122";
        public static string Model => "Android SDK built for x86_64";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.P;
            public static string Sdk => ((int)SdkInt).ToString();
            public static string Codename => "REL";
        }
    }

    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(DeviceFolder.Path);
    }
}

// Stands in for the device storage the Plugin.* libraries and the Android host stand-in use: the folder
// MATH_DEVICE_DIR (default under the temp dir).
using System;
using System.IO;

namespace Plugin
{
    public static class DeviceFolder
    {
        public static string Path =>
            Environment.GetEnvironmentVariable("MATH_DEVICE_DIR") is string dir && dir.Length > 0
                ? dir
                : System.IO.Path.Combine(System.IO.Path.GetTempPath(), "math-device");
    }
}

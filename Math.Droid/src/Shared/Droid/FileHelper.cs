/*
 * Gives shared code file access on Android: opening local files for reading, checking existence,
 * reporting the SDK level, requesting storage permissions and building database paths under the
 * app's external files directory.
 */
using Math.Shared.Interface;
using System;
using Java.IO;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Path = System.IO.Path;

[assembly: Xamarin.Forms.Dependency(typeof(Math.Shared.Droid.FileHelper))]
namespace Math.Shared.Droid
{
    public class FileHelper : IFileHelper
    {
        #region IFileHelper Members
        /// <summary>
        /// 读取指定文件（本地或网络）的内容流
        /// </summary>
        /// <param name="fileName">文件名或网址</param>
        /// <returns>文件内容流</returns>
        public Stream LoadFile(string fileName)
        {
            // Opens an existing local path read-only; FileMode.Open throws if the file is missing,
            // and the caller owns and must dispose the stream.
            return new FileStream(fileName, FileMode.Open, FileAccess.Read);
        }

        public bool IsFileExist(string filename)
        {
            return System.IO.File.Exists(filename);
        }
        /// <summary>
        /// 获取当前系统类型
        /// </summary>
        public string GetSystemVersion()
        {
            // Returns the API level as a string, for example "29" on Android 10.
            return Android.OS.Build.VERSION.Sdk;
        }

        /// <summary>
        /// Write is checked and requested before read; a denial of write returns false without
        /// asking for read.
        /// </summary>
        public async Task<bool> RequestStoragePermission()
        {
            if (await Permissions.CheckStatusAsync<Permissions.StorageWrite>() != PermissionStatus.Granted)
            {
                if (await Permissions.RequestAsync<Permissions.StorageWrite>() != PermissionStatus.Granted)
                {
                    return false;
                }
            }
            if (await Permissions.CheckStatusAsync<Permissions.StorageRead>() != PermissionStatus.Granted)
            {
                if (await Permissions.RequestAsync<Permissions.StorageRead>() != PermissionStatus.Granted)
                {
                    return false;
                }
            }
            return true;
        }

        public string GetDbFilePath(string filename)
        {
            // Prefers a "Databases" subfolder of the app-specific external files directory and
            // falls back to that directory's root when the subfolder is unavailable.
            var filesDir = Android.App.Application.Context.GetExternalFilesDir("Databases");
            if (filesDir == null)
            {
                // 部分手机没有SD卡
                filesDir = Android.App.Application.Context.GetExternalFilesDir(null);
            }
            string path = filesDir.Path;
            // Creation is skipped when the folder exists; either way the returned path sits inside
            // it, for example ".../Databases/" followed by filename.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return Path.Combine(path, filename);
        }
        #endregion
    }
}

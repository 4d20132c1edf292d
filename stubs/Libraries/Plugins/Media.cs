// Stands in for Plugin.Media (Xam.Plugin.Media): the camera takes no picture by itself; the gallery is <device dir>/Pictures.
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Full,
        Small,
    }

    public class StoreCameraMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
        public string Directory { get; set; }
        public string Name { get; set; }
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }

    public interface IMedia
    {
        Task<bool> Initialize();
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new DeviceMedia();
    }

    class DeviceMedia : IMedia
    {
        /// <summary>
        /// Initialize and the capability flags are fixed true here, while the plugin checks the
        /// device.
        /// </summary>
        public Task<bool> Initialize() => Task.FromResult(true);

        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public bool IsPickPhotoSupported => true;

        // Nobody is at the camera: the shot is cancelled.
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult<MediaFile>(null);

        // The newest picture of the gallery, or null (cancelled) when it is empty.
        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            var gallery = new DirectoryInfo(System.IO.Path.Combine(DeviceFolder.Path, "Pictures"));
            // The options are ignored, so PhotoSize.Small gives the full-size file, unlike the
            // plugin, which shrinks the picture.
            var newest = gallery.Exists ? gallery.GetFiles().OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault() : null;
            return Task.FromResult(newest == null ? null : new MediaFile(newest.FullName));
        }
    }
}

// Headless stand-in for Xam.Plugin.Media, written from the app's uses. There is no camera and no photo
// album here: the camera is reported unavailable and taking a photo answers null, as when the user cancels;
// picking a photo picks the image file the setting VELBETRO_PHOTO names, else answers null as well.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Medium
    }

    public enum CameraDevice
    {
        Rear
    }

    public class StoreCameraMediaOptions
    {
        public bool SaveToAlbum { get; set; }
        // 0-100.
        public int CompressionQuality { get; set; }
        public PhotoSize PhotoSize { get; set; }
        public CameraDevice DefaultCamera { get; set; }
    }

    public class PickMediaOptions
    {
        // 0-100.
        public int CompressionQuality { get; set; }
        public PhotoSize PhotoSize { get; set; }
    }

    // A photo taken or picked: its path and its content.
    public sealed class MediaFile : IDisposable
    {
        readonly Func<Stream> _getStream;

        public MediaFile(string path, Func<Stream> getStream)
        {
            Path = path;
            _getStream = getStream;
        }

        public string Path { get; }

        public Stream GetStream() => _getStream();

        public void Dispose()
        {
        }
    }

    public interface IMedia
    {
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }
        Task<bool> Initialize();
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new NoCameraMedia();

        sealed class NoCameraMedia : IMedia
        {
            public bool IsCameraAvailable => false;
            public bool IsTakePhotoSupported => false;
            public bool IsPickPhotoSupported => true;

            public Task<bool> Initialize() => Task.FromResult(true);

            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult<MediaFile>(null);

            public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
            {
                var path = Environment.GetEnvironmentVariable("VELBETRO_PHOTO");
                return Task.FromResult(File.Exists(path) ? new MediaFile(Path.GetFullPath(path), () => File.OpenRead(path)) : null);
            }
        }
    }
}

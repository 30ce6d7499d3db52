// Stand-in for Plugin.Media (not served): the camera options and the photo file that a capture returns.
using System;
using System.IO;

namespace Plugin.Media.Abstractions
{
    public enum CameraDevice
    {
        Rear,
        Front
    }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }

        public string Name { get; set; }

        public CameraDevice DefaultCamera { get; set; }

        public bool SaveToAlbum { get; set; }

        public bool RotateImage { get; set; } = true;

        public int CompressionQuality { get; set; } = 100;

        public Func<object> OverlayViewProvider { get; set; }
    }

    public sealed class MediaFile : IDisposable
    {
        /// <summary>
        /// Unlike Plugin.Media's MediaFile, this one drops the stream getters and has no GetStream,
        /// so only the paths remain.
        /// </summary>
        public MediaFile(string path, Func<Stream> streamGetter, Func<Stream> streamGetterForExternalStorage = null, string albumPath = null)
        {
            Path = path;
            AlbumPath = albumPath;
        }

        public string Path { get; }

        public string AlbumPath { get; }

        public void Dispose()
        {
        }
    }
}

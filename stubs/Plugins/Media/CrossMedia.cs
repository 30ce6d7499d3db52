// Stand-in for Plugin.Media (not served): the phone's camera; taking a photo copies the picture file the phone has set.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();

        // Set by the phone: the picture file the camera sees, or null when the user takes no photo.
        public static string CameraPhoto { get; set; }

        // Where taken photos are saved, under the options' Directory.
        public static string PicturesFolder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Pictures");
    }

    public class MediaImplementation
    {
        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            var source = CrossMedia.CameraPhoto;
            if (string.IsNullOrEmpty(source))
            {
                return Task.FromResult<MediaFile>(null);
            }
            var folder = Path.Combine(CrossMedia.PicturesFolder, options.Directory ?? string.Empty);
            Directory.CreateDirectory(folder);
            var name = string.IsNullOrEmpty(options.Name) ? "IMG_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") : options.Name;
            var path = Path.Combine(folder, Path.HasExtension(name) ? name : name + ".jpg");
            File.Copy(source, path, true);
            return Task.FromResult(new MediaFile(path, () => File.OpenRead(path), () => File.OpenRead(path), path));
        }
    }
}

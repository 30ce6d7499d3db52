// Stand-in for Mono.Android's Android.OS, Android.Net and Android.Provider: the device's build, storage, bundles, URIs and media store.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
    public enum BuildVersionCodes { Q = 29, R = 30, S = 31, Tiramisu = 33 }

    /// <summary>The device: a release build of Android 13.</summary>
    public static class Build
    {
        public static string Tags => "release-keys";

        public static class VERSION
        {
            /// <summary>
            /// Fixed at Android 13 in this stub, whereas on a device SdkInt reports the API level
            /// the system actually runs.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public static class Environment
    {
        public const string DirectoryDownloads = "Download";
        public const string DirectoryPictures = "Pictures";

        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Emulator.ExternalStorageDirectory);
    }

    public sealed class Bundle
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void PutString(string key, string value) => values[key] = value;

        public string GetString(string key) => values.TryGetValue(key, out var value) ? value : null;

        public override string ToString() => "Bundle[" + string.Join(", ", values) + "]";
    }

    public static class StrictMode
    {
        /// <summary>
        /// The body is empty, so the policy is dropped; Android's StrictMode installs it for the
        /// whole VM.
        /// </summary>
        public static void SetVmPolicy(VmPolicy policy)
        {
        }

        public sealed class VmPolicy
        {
            public sealed class Builder
            {
                public VmPolicy Build() => new VmPolicy();
            }
        }
    }

    public sealed class ParcelFileDescriptor
    {
        internal ParcelFileDescriptor(Java.IO.FileDescriptor fd)
        {
            FileDescriptor = fd;
        }

        public Java.IO.FileDescriptor FileDescriptor { get; }

        /// <summary>
        /// Does nothing in this stub; Android's Close releases the underlying file descriptor.
        /// </summary>
        public void Close()
        {
        }
    }

    [Register("android/os/Parcel", DoNotGenerateAcw = true)]
    public sealed class Parcel : Java.Lang.Object
    {
        public Parcel(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    [Flags]
    public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

    [Register("android/os/Parcelable", "", "")]
    public interface IParcelable : IJavaObject
    {
        int DescribeContents();
        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    [Register("android/os/Parcelable$Creator", "", "")]
    public interface IParcelableCreator : IJavaObject
    {
    }
}

namespace Android.Net
{
    public sealed class Uri
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        /// <summary>The decoded path, e.g. "/storage/Download/a.pdf" for "content://media/storage/Download/a.pdf".</summary>
        public string Path => System.Uri.UnescapeDataString(new System.Uri(text).AbsolutePath);

        /// <summary>
        /// A string without a scheme makes System.Uri throw when this is read, where Android's Uri
        /// gives a null scheme.
        /// </summary>
        public string Scheme => new System.Uri(text).Scheme;

        public override string ToString() => text;
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string VolumeExternalPrimary = "external_primary";

        public interface IMediaColumns
        {
            public const string DisplayName = "_display_name";
            public const string MimeType = "mime_type";
            public const string RelativePath = "relative_path";
        }

        public static class Downloads
        {
            public static Net.Uri ExternalContentUri => GetContentUri("external");

            public static Net.Uri GetContentUri(string volumeName) => Net.Uri.Parse("content://media/" + volumeName + "/downloads");
        }
    }

    public static class DocumentsContract
    {
        public const string ExtraInitialUri = "android.provider.extra.INITIAL_URI";
    }
}

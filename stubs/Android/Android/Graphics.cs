// Stand-in for Mono.Android's Android.Graphics, Android.Media and Android.Util: bitmaps (kept as their encoded bytes), media scanning, ringtones and the log.
using System;
using System.IO;
using Android.Runtime;

namespace Android.Graphics
{
    /// <summary>A bitmap, kept as the encoded image it was decoded from (the device has no codec).</summary>
    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed class Bitmap : Java.Lang.Object
    {
        internal byte[] Encoded;

        internal Bitmap(byte[] encoded)
        {
            Encoded = encoded;
        }

        public Bitmap(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>Writes the image to the stream; the stand-in writes the encoded bytes as they are.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            stream.Write(Encoded, 0, Encoded.Length);
            return true;
        }

        /// <summary>Frees the pixels; the stand-in drops the encoded bytes.</summary>
        public void Recycle()
        {
            Encoded = null;
        }

        public sealed class CompressFormat
        {
            public static readonly CompressFormat Jpeg = new CompressFormat();
            public static readonly CompressFormat Png = new CompressFormat();
        }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var encoded = new byte[length];
            Array.Copy(data, offset, encoded, 0, length);
            return new Bitmap(encoded);
        }
    }

    [Register("android/graphics/Typeface", DoNotGenerateAcw = true)]
    public sealed class Typeface : Java.Lang.Object
    {
        public Typeface(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}

namespace Android.Media
{
    public sealed class MediaScannerConnection
    {
        /// <summary>Adds files to the media library; the device has no media library, so nothing is scanned.</summary>
        public static void ScanFile(Content.Context context, string[] paths, string[] mimeTypes, IOnScanCompletedListener callback)
        {
        }

        public interface IOnScanCompletedListener
        {
        }
    }

    public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4 }

    public static class RingtoneManager
    {
        public static Net.Uri GetDefaultUri(RingtoneType type) => Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant() + "_sound");
    }
}

namespace Android.Util
{
    /// <summary>The device log, written to standard error.</summary>
    public static class Log
    {
        static int Write(char level, string tag, string msg)
        {
            Console.Error.WriteLine(level + "/" + tag + ": " + msg);
            return 0;
        }

        public static int Debug(string tag, string msg) => Write('D', tag, msg);
        public static int Info(string tag, string msg) => Write('I', tag, msg);
        public static int Warn(string tag, string msg) => Write('W', tag, msg);
        public static int Error(string tag, string msg) => Write('E', tag, msg);
    }
}

// The code imports these namespaces and uses none of their members; each holds one empty type so the imports resolve.
namespace Android.Database { public interface ICursor { } }
namespace Android.Graphics.Pdf { public sealed class PdfRenderer { } }
namespace Android.Icu.Text { public abstract class Transliterator { } }
namespace Android.Webkit { public sealed class MimeTypeMap { } }
namespace Android.Views { public abstract class LayoutInflater { } }
namespace Android.Widget { public sealed class Toast { } }

/*
 * Handles PDF and picture files for the Android app and is registered with the Xamarin.Forms
 * DependencyService as the IFileService. Pickers and viewers are started from MainActivity.CONTEXT
 * with StartActivityForResult, so their results return to that activity under request codes 1,
 * CREATE_FILE (3) and 4. How PDFs are stored depends on the API level. Above 29 they go through
 * MediaStore and content URIs. At 29 and below they are plain files under the app's external
 * Downloads/temp folder, and OpenPdf finds them again from the file name and location. Pictures
 * are kept under the app's external Pictures folder plus a subfolder the caller chooses.
 */
using System;
using System.IO;
using IxteNo.Common.Constants;
using Constant = IxteNo.Common.Constants.Constant;
using IxteNo.Model.Service;

using IxteNo.Business.Management;
using IxteNo.Common.Interfaces;
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Provider;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Android.Webkit;
using Xamarin.Forms.Platform.Android;
using Android.Graphics.Pdf;
using Android.Graphics;
using Android.Icu.Text;

using Uri = Android.Net.Uri;
using Android.Runtime;
using Environment = Android.OS.Environment;
using Java.IO;
using IxteNo.Model.Entity;
using Exception = Java.Lang.Exception;
using Path = System.IO.Path;
using File = System.IO.File;
using Stream = System.IO.Stream;
using FileInfo = System.IO.FileInfo;
using IxteNo.Model.DigitalSignatureDocuments;
using iTextSharp.text.pdf;
using iTextSharp.text;


[assembly: Xamarin.Forms.Dependency(typeof(IxteNo.Mobile.Droid.FileService))]

namespace IxteNo.Mobile.Droid
{
    public class FileService : IFileService
    {
        /// <summary>
        /// Request code of the create-document picker, which tells its activity result apart from
        /// the picker (1) and viewer (4) requests.
        /// </summary>
        static int CREATE_FILE = 3;

        /// <summary>
        /// ActionGetContent with the PDF MIME type lets the user pick one existing PDF; the chosen
        /// URI comes back in the activity result for request code 1.
        /// </summary>
        public void FilePicker()
        {
            Intent intent = new Intent();
            intent.SetType("application/pdf");
            intent.SetAction(Intent.ActionGetContent);
            ((Activity)(FormsAppCompatActivity)MainActivity.CONTEXT).StartActivityForResult(intent, 1);
        }

        /// <summary>
        /// Opens the system save dialog with "invoice.pdf" proposed in the shared Downloads
        /// collection; the URI the user picks comes back under CREATE_FILE and can then be filled
        /// with AlterDocument.
        /// </summary>
        public void CreateFile()
        {
            Android.Net.Uri directoryPath = Android.Provider.MediaStore.Downloads.GetContentUri(Android.Provider.MediaStore.VolumeExternalPrimary);

            Intent intent = new Intent(Intent.ActionCreateDocument);
            intent.AddCategory(Intent.CategoryOpenable);
            intent.SetType("application/pdf");
            intent.PutExtra(Intent.ExtraTitle, "invoice.pdf");

            intent.PutExtra(DocumentsContract.ExtraInitialUri, directoryPath);

            ((Activity)(FormsAppCompatActivity)MainActivity.CONTEXT).StartActivityForResult(intent, CREATE_FILE);

        }

        /// <summary>
        /// Overwrites the document at a content URI with the given bytes. Mode "wt" truncates the
        /// existing content first, so a shorter PDF leaves no bytes of the old one behind. The
        /// stream and the descriptor are closed even when the write fails, and exceptions reach the
        /// caller.
        /// </summary>
        public void AlterDocument(string uri, byte[] PDFSigned)
        {
            try
            {
                var pfd = MainActivity.CONTEXT.ContentResolver.OpenFileDescriptor(Uri.Parse(uri), "wt");
                var fileOutputStream = new FileOutputStream(pfd.FileDescriptor);
                try
                {
                    fileOutputStream.Write(PDFSigned);
                }
                finally
                {
                    // Let the document provider know you're done by closing the stream.
                    fileOutputStream.Close();
                    pfd.Close();
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                throw;
            }
            catch (System.IO.IOException)
            {
                throw;
            }
        }

        /// <summary>
        /// Shows the PDF in an app the user chooses; returns true once the chooser has started and
        /// false when it cannot start. Above API 29, uri must be a content URI such as the one
        /// SaveFile returns. At 29 and below, the file is found as Downloads/location/fileName in
        /// app storage, which matches where SaveFile writes when location is the default "temp".
        /// </summary>
        public bool OpenPdf(string fileName, string uri, string actionLabel, string location = "temp")
        {

            if ((int)Build.VERSION.SdkInt > 29)
            {
                Intent intent = new Intent(Intent.ActionView);
                intent.SetDataAndType(Android.Net.Uri.Parse(uri), "application/pdf");
                // GrantReadUriPermission lets the receiving viewer read a URI that this app owns.
                intent.SetFlags(ActivityFlags.ClearWhenTaskReset | ActivityFlags.NewTask | ActivityFlags.GrantReadUriPermission | ActivityFlags.NewDocument);
                Intent chooserIntent = Intent.CreateChooser(intent, actionLabel);

                try
                {
                    ((Activity)(FormsAppCompatActivity)MainActivity.CONTEXT).StartActivityForResult(chooserIntent, 4);
                }
                catch (ActivityNotFoundException)
                {
                    return false;
                }
                catch (System.Exception)
                {
                    return false;
                }

                return true;

            }
            else
            {
                var pdfPath = MainActivity.CONTEXT.GetExternalFilesDir(Environment.DirectoryDownloads).AbsolutePath;

                pdfPath = Path.Combine(pdfPath, location);

                string filePath = Path.Combine(pdfPath, fileName);
                Intent intent = new Intent(Intent.ActionView);
                Java.IO.File file = new Java.IO.File(filePath);
                var uriToView = FileProvider.GetUriForFile(MainActivity.CONTEXT, Xamarin.Essentials.AppInfo.PackageName + ".provider", file);

                intent.SetDataAndType(uriToView, "application/pdf");

                // Installs a VM policy built with no checks, which replaces any earlier StrictMode
                // VM policy for the process.
                StrictMode.VmPolicy.Builder builder = new StrictMode.VmPolicy.Builder();
                StrictMode.SetVmPolicy(builder.Build());
                // Returns false without starting anything when no installed app can view PDFs.
                var availableReader = global::Android.App.Application.Context.PackageManager.QueryIntentActivities(intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);
                if (availableReader != null && availableReader.Count > 0)
                {

                    try
                    {

                        intent.SetFlags(ActivityFlags.ClearWhenTaskReset | ActivityFlags.NewTask | ActivityFlags.GrantReadUriPermission | ActivityFlags.NewDocument);
                        Intent chooserIntent = Intent.CreateChooser(intent, actionLabel);


                        // On these API levels the chooser intent also gets NewTask; the flags set
                        // above apply only to the inner view intent.
                        if ((int)Build.VERSION.SdkInt <= 23 || (int)Build.VERSION.SdkInt >= 28)
                        {
                            chooserIntent.AddFlags(Android.Content.ActivityFlags.NewTask);
                        }


                        ((Activity)(FormsAppCompatActivity)MainActivity.CONTEXT).StartActivityForResult(chooserIntent, 4);
                        return true;
                    }
                    catch (System.Exception)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// The return value depends on the API level: above 29 it is a content URI string,
        /// otherwise an absolute file path.
        /// </summary>
        public string SaveFile(byte[] data, string filename)
        {
            if ((int)Build.VERSION.SdkInt > 29)
            {
                ContentResolver resolver = MainActivity.CONTEXT.ContentResolver;
                ContentValues contentValues = new ContentValues();
                contentValues.Put(MediaStore.IMediaColumns.DisplayName, filename);
                contentValues.Put(MediaStore.IMediaColumns.MimeType, "application/pdf");
                // Puts the file in the shared Downloads/eldeVan folder, which the user and other
                // apps can see.
                contentValues.Put(MediaStore.IMediaColumns.RelativePath, Android.OS.Environment.DirectoryDownloads + "/eldeVan");

                // Insert returns the URI of a new MediaStore row, and writing through its
                // descriptor fills that row's file.
                Android.Net.Uri uri = resolver.Insert(MediaStore.Downloads.ExternalContentUri, contentValues);

                var pfd = MainActivity.CONTEXT.ContentResolver.OpenFileDescriptor(uri, "w");
                var fileOutputStream = new FileOutputStream(pfd.FileDescriptor);
                try
                {
                    fileOutputStream.Write(data);
                }
                finally
                {
                    // Let the document provider know you're done by closing the stream.
                    fileOutputStream.Close();
                    pfd.Close();
                }

                return uri.ToString();
            }

            var pdfPath = MainActivity.CONTEXT.GetExternalFilesDir(Environment.DirectoryDownloads).AbsolutePath;

            pdfPath = Path.Combine(pdfPath, "temp");

            // CreateDirectory does nothing when the folder already exists, and WriteAllBytes
            // replaces any earlier file of the same name.
            System.IO.Directory.CreateDirectory(pdfPath);

            string filePath = Path.Combine(pdfPath, filename);

            File.WriteAllBytes(filePath, data);
            return filePath;
        }

        /// <summary>
        /// Writes into the app's external Pictures/location folder, creating it if needed, and then
        /// asks the media scanner to index the file; a picture with the same name is overwritten.
        /// </summary>
        public void SavePicture(string name, byte[] data, string location = "temp")
        {
            var pdfPath = MainActivity.CONTEXT.GetExternalFilesDir(Environment.DirectoryPictures).AbsolutePath;

            pdfPath = Path.Combine(pdfPath, location);

            System.IO.Directory.CreateDirectory(pdfPath);

            string filePath = Path.Combine(pdfPath, name);


            File.WriteAllBytes(filePath, data);

            Android.Media.MediaScannerConnection.ScanFile(Android.App.Application.Context, new string[] { filePath }, null, null);
        }

        /// <summary>
        /// Builds the path without creating the file, but creates the folder so that a caller can
        /// write to the returned path straight away.
        /// </summary>
        public string GetPictureLocation(string name, string location)
        {
            var pdfPath = MainActivity.CONTEXT.GetExternalFilesDir(Environment.DirectoryPictures).AbsolutePath;

            pdfPath = Path.Combine(pdfPath, location);

            System.IO.Directory.CreateDirectory(pdfPath);

            string filePath = Path.Combine(pdfPath, name);

            return filePath;
        }

        /// <summary>
        /// FileMode.Open throws when the picture or its folder is missing, so check FileExists
        /// first; the caller owns the returned stream and must dispose of it.
        /// </summary>
        public System.IO.Stream GetPictureStream(string name, string location)
        {
            var pdfPath = MainActivity.CONTEXT.GetExternalFilesDir(Environment.DirectoryPictures).AbsolutePath;

            pdfPath = Path.Combine(pdfPath, location);

            string filePath = Path.Combine(pdfPath, name);

            var fileStream = new FileStream(filePath, FileMode.Open);

            return fileStream;
        }

        public bool FileExists(string name, string location)
        {
            var pdfPath = MainActivity.CONTEXT.GetExternalFilesDir(Environment.DirectoryPictures).AbsolutePath;

            pdfPath = Path.Combine(pdfPath, location);

            string filePath = Path.Combine(pdfPath, name);

            return File.Exists(filePath);
        }

        /// <summary>
        /// Returns the size in the requested unit, rounded to two decimals; "Bytes" is not rounded,
        /// and any other unit string gives -1 (the match is case-sensitive). For example, 1,572,864
        /// bytes gives 1.5 for "MB" and 1536 for "KB". FileInfo.Length throws when the file does
        /// not exist.
        /// </summary>
        public double GetFileInfo(string filePath, string conversionType)
        {
            double val = -1;

            FileInfo fi = new FileInfo(filePath);

            if (conversionType == "MB")
            {
                double fileMB = fi.Length / (1024.0 * 1024.0);

                val = Math.Round(fileMB, 2);
            }
            else if (conversionType == "KB")
            {
                double fileKB = (fi.Length / 1024.0);

                val = Math.Round(fileKB, 2);
            }
            else if (conversionType == "Bytes")
            {
                val = fi.Length;
            }


            return val;

        }

        /// <summary>
        /// Judges orientation from the first page only, with its rotation applied: an A4 page of
        /// 595 by 842 points is Portrait, and the same page rotated 90 degrees is Landscape. A
        /// square page also counts as Landscape.
        /// </summary>
        public Orientation GetPDFOrientation(byte[] data)
        {
            PdfReader reader = new PdfReader(data);

            Rectangle rect = reader.GetPageSizeWithRotation(1);
            if (rect.Height > rect.Width)
            {
                return Orientation.Portrait;
            }
            else
            {
                return Orientation.Landscape;
            }
        }

        /// <summary>
        /// Not supported on Android: every call throws NotSupportedException.
        /// </summary>
        public void SharePdf(string filename, string text)
        {
            throw new NotSupportedException();
        }
    }
}

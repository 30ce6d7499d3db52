/*
 * Connects the shared app's Nordavan interface to the Android Nordavan auth SDK and handles
 * document photos on local storage. Init puts the certificate pins, hostname and
 * connection-security flag on the SDK's network settings, then initialises the SDK singleton. It
 * then waits for one "Init/Create Result" message to record whether the session is authenticated.
 * StartLivenessDetection needs that initialisation to have succeeded. Both pass
 * MainActivity.CONTEXT cast to the SDK's callback interfaces, so results reach the activity rather
 * than coming back as return values. Most file helpers first pass their paths through OnDevice,
 * which maps phone-storage paths onto this device's external files folder.
 */
using System;
using System.IO;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Com.Polygon.Nordavan_auth_android_sdk;
using Com.Polygon.Nordavan_auth_android_sdk.Engines;
using Com.Polygon.Nordavan_auth_android_sdk.Helpers.Network;
using Com.Polygon.Nordavan_auth_android_sdk.Interfaces;
using Com.Polygon.Nordavan_auth_android_sdk.Liveness;
using Xamarin.Forms;
using DeploymentSettings = IxteNo.Model.Configuration.DeploymentSettings;
using INordaVan = IxteNo.Mobile.Interfaces.INordavan;
using Path = System.IO.Path;

[assembly: Dependency(typeof(IxteNo.Mobile.Droid.Nordavan))]

namespace IxteNo.Mobile.Droid
{
    public class Nordavan : INordaVan
    {
        /// <summary>
        /// Starts false, so IsAuthenticated reads false until the Init subscription below records
        /// the SDK's result.
        /// </summary>
        private bool _isAuthenticated = false;

        public bool IsAuthenticated()
        {
            return _isAuthenticated;
        }

        public void SetIsAuthenticated(bool value)
        {
            _isAuthenticated = value;
        }

        public string GetMacAddress()
        {
            // Reads the MAC address straight from the SDK singleton, so it reflects whatever the
            // SDK holds at call time.
            return NordavanAuth.Instance.MacAddress;
        }

        public void Init(string xNordavanKey, string xNordavanSecret)
        {
            // The three pins, hostname and security flag are set before the SDK's Init call below,
            // so they are in place when it runs.
            string[] pinsArray = new string[] { DeploymentSettings.Pin1, DeploymentSettings.Pin2, DeploymentSettings.Pin3 };
            NetworkSecuritySettings.Instance.SetPins(pinsArray);
            NetworkSecuritySettings.Instance.SetHostname(DeploymentSettings.Hostname);
            NetworkSecuritySettings.Instance.IsConnectionSecured(DeploymentSettings.IsConnectionSecured);

            try
            {
                // The credentials come from Configs and the server URL from DeploymentSettings. If
                // the activity does not implement IAuthInitializationCallback, the 'as' cast
                // passes null as the callback.
                NordavanAuth.Instance.Init(Model.Configuration.Configs.NORDAVAN_AUTH_CREDENTIAL_KEY, Model.Configuration.Configs.NORDAVAN_AUTH_CREDENTIAL_SECRET,
                   DeploymentSettings.NORDAVAN_AUTH_SERVER_URL, MainActivity.CONTEXT as IAuthInitializationCallback);
            }
            catch (Exception e)
            {
                // A failed Init is logged and sent to analytics but not rethrown, so execution
                // continues and the subscription below is still made.
                Log.Error("NordavanAuthUser.Init", e.Message);

                var ana = new AnalyticsServiceDroid();
                ana.LogEvent("Init error - " + e);
            }

            // Handles a single result message: the handler unsubscribes itself first, so later
            // messages with this name are ignored until Init subscribes again. true marks the
            // session authenticated and false clears it.
            MessagingCenter.Subscribe<object, bool>(this, "Init/Create Result", (sender, status) => {

                MessagingCenter.Unsubscribe<object, bool>(this, "Init/Create Result");

                if (status)
                {
                    SetIsAuthenticated(true);
                }
                else
                {
                    SetIsAuthenticated(false);
                }
            });
        }

        public void StartLivenessDetection(string nordavanAuthPublicKey, string nordavanAuthLivenessToken, int frameId)
        {
            // If the SDK reports it is not initialised, the method only logs and returns; the
            // caller gets no error.
            if (!NordavanAuth.Instance.IsInit)
            {
                Log.Error("NordavanAuth Init", "Erro ao inicializar");
                return;
            }

            // The key and token come from DeploymentSettings, not from this method's arguments.
            LivenessCustomisation customisation = new LivenessCustomisation
            {
                PublicKey = DeploymentSettings.PublicKey,
                LivenessToken = DeploymentSettings.LivenessToken
            };

            try
            {
                // Results arrive through the activity's IAuthFaceCallback; an exception thrown
                // while starting is only logged.
                NordavanAuthFace.Instance.StartLivenessDetection(MainActivity.NordavanId, customisation, MainActivity.CONTEXT as IAuthFaceCallback);
            }
            catch (Exception e)
            {
                Log.Error("LivenessDetection", e.Message);
            }
        }

        /// <summary>
        /// Decodes image64 and writes it to the pictures folder plus directory plus filename,
        /// returning the full path, or null if the file is absent after the write. Example: "docs"
        /// and "front.jpg" give ".../Pictures/docs/front.jpg". An existing file is overwritten, and
        /// invalid base64 throws FormatException before anything is written.
        /// </summary>
        public string SavePhotoFromDoc(string directory, string filename, string image64)
        {
            var androidFilesPath = MainActivity.CONTEXT.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures).AbsolutePath;

            var savePath = Path.Combine(androidFilesPath, directory);

            var fileSavePath = Path.Combine(savePath, filename);
            File.WriteAllBytes(fileSavePath, Convert.FromBase64String(image64));

            //Verifica se a image foi criada ou nao
            if (File.Exists(fileSavePath))
            {

                return fileSavePath;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Only decodes: nothing is written to disk, and the returned bytes are the decoded
        /// content.
        /// </summary>
        public byte[] ConvertBase64StringToImage(string directory, string filename, string base64String)
        {
            var stuff = Convert.FromBase64String(base64String);

            return stuff;
        }

        /// <summary>
        /// Returns true when the file is gone afterwards, including when it never existed.
        /// </summary>
        public bool DeletePhoto(string path)
        {
            path = OnDevice(path);
            if (File.Exists(path))
            {
                File.Delete(path);


                // Checks again after deleting, so the result reports whether the file really
                // disappeared.
                var deleteResult = !File.Exists(path);
                return deleteResult;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Deletes only the files directly in the folder and leaves subfolders alone. A missing
        /// folder makes GetFiles throw DirectoryNotFoundException; otherwise the method returns
        /// true after the loop.
        /// </summary>
        public bool DeleteAllFiles(string path)
        {
            path = OnDevice(path);
            DirectoryInfo directory = new DirectoryInfo(path);

            foreach (var file in directory.GetFiles()) file.Delete();

            return true;
        }

        /// <summary>
        /// Re-encodes the photo at path as JPEG at the given quality, on Android's 0 to 100 scale,
        /// into directory plus filename, overwriting any file there. A missing source file is
        /// skipped without error.
        /// </summary>
        public void ImageCompression(string path, string directory, string filename, int quality)
        {
            path = OnDevice(path);
            directory = OnDevice(directory);
            if (File.Exists(path))
            {
                //Converter foto tirada para bitmap
                byte[] imageBytes = File.ReadAllBytes(path);
                Bitmap bitmapPhoto = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);

                string fileSavePath = Path.Combine(directory, filename);

                using (var outImage = new FileStream(fileSavePath, FileMode.Create))
                {
                    // Compress writes the encoded JPEG into the stream; the using block then
                    // releases the file.
                    bitmapPhoto.Compress(Bitmap.CompressFormat.Jpeg, quality, outImage);
                    outImage.Close();
                }

                // Recycle frees the bitmap's native pixel memory before the managed wrapper is
                // disposed; the bitmap is not used after this.
                bitmapPhoto.Recycle();
                bitmapPhoto.Dispose();
            }
        }

        public string ConvertImageIntoBase64(string filePath)
        {
            filePath = OnDevice(filePath);
            // The whole file is read into memory before encoding, so the string is about four
            // thirds the file's size.
            byte[] bytes = File.ReadAllBytes(filePath);
            string base64 = Convert.ToBase64String(bytes);

            return base64;
        }

        /// <summary>
        /// Reports the size in decimal units, so 2,500,000 bytes gives 2.5 for "MB" and 2500 for
        /// "KB". Matching is case-sensitive, and any other conversionType returns -1 without
        /// reading the file.
        /// </summary>
        public double GetFileInfo(string filePath, string conversionType)
        {
            filePath = OnDevice(filePath);
            var length = -1.0;
            var fileInfo = new FileInfo(filePath);
            if (conversionType == "MB")
            {
                length = fileInfo.Length * 0.000001;
                return length;
            }
            else if (conversionType == "KB")
            {
                length = fileInfo.Length * 0.001;
                return length;
            }
            else if (conversionType == "Bytes")
            {
                length = fileInfo.Length;
                return length;
            }
            else
            {
                return length;
            }
        }

        /// <summary>
        /// The pages name the app's external files by their path on a phone's primary storage; this is where Android keeps them on this device (the same path on a phone).
        /// </summary>
        private static string OnDevice(string path)
        {
            const string phoneFiles = "/storage/emulated/0/Android/data/pt.ixteno/files/";
            // null, or a path outside that prefix, is returned unchanged. For example, the prefix
            // followed by "Pictures/a.jpg" becomes the external files folder plus
            // "Pictures/a.jpg".
            return path != null && path.StartsWith(phoneFiles)
                ? Path.Combine(MainActivity.CONTEXT.GetExternalFilesDir(null).AbsolutePath, path.Substring(phoneFiles.Length)) : path;
        }

        #region Interface conflito
        /// <summary>
        /// These overloads and ValidateDoc are not supported on Android: each throws
        /// NotSupportedException.
        /// </summary>
        public void StartLivenessDetection(string xNordavanKey, string xNordavanSecret, Page page)
        {
            throw new NotSupportedException();
        }

        public void ValidateDoc(string directory, string ccFront, string ccBack)
        {
            throw new NotSupportedException();
        }

        public void StartLivenessDetection(Page page)
        {
            throw new NotSupportedException();
        }

        public void SetProcessId(string processId)
        {
            // Stores the process id on the SDK singleton, where later SDK calls can read it.
            NordavanAuth.Instance.ProcessId = processId;
        }
        #endregion
    }
}

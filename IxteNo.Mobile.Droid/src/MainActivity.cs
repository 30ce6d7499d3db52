/*
 * The app's start on Android: initialises Xamarin.Forms and loads the app, and keeps what the
 * platform services read (the activity as the context, the clipboard, the identity the SDK gave
 * this device). The Nordavan SDK answers its initialisation and liveness checks here; the answers
 * are handed to the app's pages through MessagingCenter, as is the PDF the file picker answers with.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Com.Polygon.Nordavan_auth_android_sdk.Enums;
using Com.Polygon.Nordavan_auth_android_sdk.Interfaces;
using iTextSharp.text.pdf;
using IxteNo.Common.Interfaces;
using IxteNo.Data.Components.Repository;
using IxteNo.Model.DigitalSignatureDocuments;
using Org.Json;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace IxteNo.Mobile.Droid
{
    [Activity(Label = App.AppName, Icon = "@drawable/icon", Theme = "@style/MainTheme", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity, IAuthInitializationCallback, IAuthFaceCallback
    {
        public const int NOTIFICATION_ID = 100;
        public const string CHANNEL_ID = "ixteno_notification_channel";

        public static Context CONTEXT { get; private set; }
        public static string NordavanId { get; private set; }
        public static ClipboardManager AndroidClipboardManager { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            CONTEXT = this;
            AndroidClipboardManager = (ClipboardManager)GetSystemService(ClipboardService);
            App.PushNotificationClickEvent = Intent?.GetBooleanExtra("PushNotificationClickEvent", false) == true;

            Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
        }

        public override void OnBackPressed()
        {
            Rg.Plugins.Popup.Popup.SendBackPressed(base.OnBackPressed);
        }

        #region File picker
        /// <summary>Sends the PDF that the file picker (IFileService.FilePicker, request 1) answered with as "PDF Picked", or null when it is no PDF.</summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode != 1 || resultCode != Result.Ok || data?.Data == null)
                return;

            FileInfo fileInfo = null;
            try
            {
                using (var stream = ContentResolver.OpenInputStream(data.Data))
                using (var memory = new System.IO.MemoryStream())
                {
                    stream.CopyTo(memory);
                    var file = memory.ToArray();
                    fileInfo = new FileInfo
                    {
                        Type = "application/pdf",
                        FileName = System.IO.Path.GetFileNameWithoutExtension(data.Data.Path),
                        FilePath = data.Data.ToString(),
                        File = file,
                        NumberOfPages = new PdfReader(file).NumberOfPages,
                        Orientation = DependencyService.Get<IFileService>().GetPDFOrientation(file)
                    };
                }
            }
            catch (System.Exception)
            {
            }
            MessagingCenter.Send<object, FileInfo>(this, "PDF Picked", fileInfo);
        }
        #endregion

        #region Nordavan SDK
        public void AuthInitCallback(bool isInit, string id, Errors error)
        {
            NordavanId = id;
            var repository = new NordaVanRepository();
            var nordaVan = isInit ? repository.Get() : null;
            if (nordaVan != null)
            {
                nordaVan.NordaVan = id;
                repository.Update(nordaVan);
            }
            MessagingCenter.Send<object, bool>(this, "Init/Create Result", isInit);
        }

        /// <summary>Sends the liveness id of a live face, or null when the check failed.</summary>
        public void LivenessDetectionResult(bool isLive, string livenessId, LivenessResultStatus status, Errors error)
        {
            MessagingCenter.Send<object, string>(this, "Liveness Result", isLive ? livenessId : null);
        }

        public void AnalyzeFaceCallback(bool isSuccess, SessionType sessionType, FaceResponseStatus status, JSONObject response, Errors error)
        {
        }

        public void AuthFlowCallback(bool isSuccess, Engine engine, JSONObject response, Errors error)
        {
        }

        public void FindUserByFaceCallback(bool isSuccess, string userId, JSONObject response, Errors error)
        {
        }

        public void FindUserFacePropertiesCallback(bool isSuccess, JSONObject response, Errors error)
        {
        }

        public void RestartSessionCallback(bool isSuccess, JSONObject response, Errors error)
        {
        }
        #endregion
    }
}

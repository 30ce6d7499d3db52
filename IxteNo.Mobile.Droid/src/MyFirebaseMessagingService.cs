/*
 * Handles incoming Firebase push messages: it pulls the title, body and ids out of each message,
 * stores what it found in the Miscellaneous record and then shows a system notification. A body
 * carrying the security-code marker is treated as an authentication request and yields a six-digit
 * code that is valid for five minutes. Any other body is treated as a signature or CC result and
 * yields a request id. Tapping the notification reopens MainActivity with the
 * PushNotificationClickEvent extra.
 */
using System.Linq;
using System.Net.Http;
using AndroidX.Core.App;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Util;
using Firebase.Messaging;
using IxteNo.Business.Management;
using IxteNo.Common.Constants;
using IxteNo.Model.Entity;
using IxteNo.Model.Service;
using Newtonsoft.Json;
using IxteNo.Model.Enum;

namespace IxteNo.Mobile.Droid
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        const string TAG = "MyFirebaseMsgService";

        public override void OnMessageReceived(RemoteMessage message)
        {

            Intent intent = new Intent(this, typeof(MainActivity));
            intent.PutExtra("PushNotificationClickEvent", true);
            intent.AddFlags(ActivityFlags.ClearTop);
            PendingIntent pendingIntent = PendingIntent.GetActivity(this, MainActivity.NOTIFICATION_ID, intent, PendingIntentFlags.OneShot);

            string notificationTitle = "";
            string notificationBody = "";
            string processId = "";
            string mobileCitizenId = "";

            if (message.Data != null)
            {
                if (message.Data.Count > 0)
                {

                    // Every key other than title, samlProcessRef and mobileNumber feeds the body,
                    // so when there are several such keys the last one enumerated wins.
                    foreach (var key in message.Data.Keys)
                    {
                        if (key == "title")
                        {
                            notificationTitle = message.Data[key];
                        }
                        else if (key == "samlProcessRef")
                        {
                            processId = message.Data[key];
                        }
                        else if (key == "mobileNumber")
                        {
                            mobileCitizenId = message.Data[key];
                        }
                        else
                        {
                            notificationBody = message.Data[key];
                        }
                    }
                }
                else
                {
                    // With an empty data map, the text comes from the notification payload
                    // instead.
                    notificationTitle = message.GetNotification().Title;
                    notificationBody = message.GetNotification().Body;
                }
            }

            var processIdInt = -1;
            var mobileCitizenIdInt = -1;
            // TryParse sets the value to 0 when the text is not a number, so the -1 start values
            // never survive, and the checks below test for <= 0.
            int.TryParse(processId, out processIdInt);
            int.TryParse(mobileCitizenId, out mobileCitizenIdInt);

            
            // The marker "Código de segurança: " is 21 characters long, and Substring(21, 6) below
            // assumes the body starts with it: "Código de segurança: 123456" yields "123456".
            // Substring throws when fewer than six characters follow the marker.
            if (notificationBody.Contains("Código de segurança: "))
            {
                if (processIdInt <= 0)
                {
                    Log.Warn(TAG, "FirebaseMessagingService :: ProcessId is invalid, biometric auth won't work");
                }

                if (mobileCitizenIdInt <= 0)
                {
                    Log.Warn(TAG, "FirebaseMessagingService :: MobileCitizenId is invalid, biometric auth won't work");
                }

                // Codes for document signing are also raised as an app event that carries the
                // code, besides being stored.
                if (notificationTitle != null && notificationTitle.Contains("Assinatura Documento"))
                {
                    Helpers.Utilities.Notify(Model.Enum.Events.ChangeIsAuthorizeAssinaturaMessage, notificationBody.Substring(21, 6));
                }

                var miscellaneousBc = new MiscellaneousBc();
                // Both expiry fields are set to five minutes after receipt, in device local time.
                var miscellaneous = new Miscellaneous
                {
                    SecurityCode = notificationBody.Substring(21, 6), // 6 digits only
                    ServiceProviderName = notificationTitle,
                    IsPushNotification = true,
                    PushNotificationType = PushNotificationType.Authentication,
                    InvalidOtp = System.DateTime.Now.AddMinutes(5),
                    OutdatedPushNotification = System.DateTime.Now.AddMinutes(5),
                    SamlProcessRef = processId,
                    MobileNumber = mobileCitizenId
                };
                // Reusing the Id of the record that Get returns makes Update overwrite that
                // record, so a new message replaces the stored one instead of adding a row.
                if (miscellaneousBc.HasAny())
                {
                    var lastMiscellaneous = miscellaneousBc.Get();
                    miscellaneous.Id = lastMiscellaneous.Id;
                    miscellaneousBc.Update(miscellaneous);
                }
                else
                {
                    miscellaneousBc.Insert(miscellaneous);
                }
               
            }
            else // signature / cc operations
            {
                var miscellaneousBc = new MiscellaneousBc();


                // The request id is the last space-separated word of the body. It is kept only
                // when it has 36 characters, the length of a hyphenated GUID; otherwise an empty
                // id is stored. Split returns at least one element, so resultId is not null.
                var words = notificationBody.Split(' ');
                var resultId = words.LastOrDefault();
                var requestResultId = "";

                if(resultId.Length == 36)
                {
                    requestResultId = resultId;
                }

                var miscellaneous = new Miscellaneous
                {
                    IsPushNotification = true,
                    PushNotificationType = PushNotificationType.SignatureCC,
                    PushNotificationRequestNumber = requestResultId
                };
                if (miscellaneousBc.HasAny())
                {
                    var lastMiscellaneous = miscellaneousBc.Get();
                    miscellaneous.Id = lastMiscellaneous.Id;
                    miscellaneousBc.Update(miscellaneous);
                }
                else
                {
                    miscellaneousBc.Insert(miscellaneous);
                }
            }

            // The notification is shown for both kinds of message, after the record has been
            // saved.
            SendNotification(notificationTitle, notificationBody);
        }


        // Every notification uses MainActivity.NOTIFICATION_ID as its id, so a newer one replaces
        // the previous one in the tray; the same value serves as the pending intent's request
        // code.
        public void SendNotification(string notificationTitle, string notificationBody)
        {
            Intent intent = new Intent(this, typeof(MainActivity));
            intent.PutExtra("PushNotificationClickEvent", true);
            // ClearTop brings an existing MainActivity to the front instead of stacking another
            // one, and OneShot lets the pending intent be used only once.
            intent.AddFlags(ActivityFlags.ClearTop);
            PendingIntent pendingIntent = PendingIntent.GetActivity(this, MainActivity.NOTIFICATION_ID, intent, PendingIntentFlags.OneShot);

            // AutoCancel removes the notification when it is tapped; the vibration pattern waits
            // 100 ms and then vibrates for 200 ms.
            var notificationBuilder = new NotificationCompat.Builder(this, MainActivity.CHANNEL_ID)
                                    .SetAutoCancel(true)
                                    .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                                    .SetVibrate(new long[] {
                                        100L, 200L
                                    })
                                    .SetContentTitle(notificationTitle)
                                    .SetContentIntent(pendingIntent)
                                    .SetSmallIcon(Resource.Drawable.notification)
                                    .SetContentText(notificationBody);

            var notificationManager = NotificationManagerCompat.From(this);
            notificationManager.Notify(MainActivity.NOTIFICATION_ID, notificationBuilder.Build());
        }
    }
}

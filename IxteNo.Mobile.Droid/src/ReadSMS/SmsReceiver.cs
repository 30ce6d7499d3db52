/*
 * Receives the message that the SMS Retriever started by ListenToSms delivers, and hands the
 * 6-digit code it holds to the page that waits for it; a retriever that ends without a message
 * (timeout) is reported as an error, so the page can start listening again.
 */
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Gms.Auth.Api.Phone;
using Android.Gms.Common.Apis;
using IxteNo.Mobile.Helpers;
using IxteNo.Model.Enum;

namespace IxteNo.Mobile.Droid.ReadSMS
{
    [BroadcastReceiver(Enabled = true, Exported = true)]
    [IntentFilter(new[] { SmsRetriever.SmsRetrievedAction })]
    public class SmsReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action != SmsRetriever.SmsRetrievedAction)
            {
                return;
            }

            var status = (Statuses)intent.Extras[SmsRetriever.ExtraStatus];
            if (status.StatusCode != CommonStatusCodes.Success)
            {
                Utilities.Notify(Events.ErrorEventSmsRetriever, "SMS Retriever: " + status.StatusCode);
                return;
            }

            var code = Regex.Match((string)intent.Extras[SmsRetriever.ExtraSmsMessage], @"\d{6}").Value;
            // The login, TAN and PIN-change pages wait for it under names of this one event.
            Utilities.Notify(Events.OnReceivedSms, code);
        }
    }
}

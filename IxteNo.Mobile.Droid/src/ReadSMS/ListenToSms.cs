/*
 * Starts the Play Services SMS Retriever for the app's context so an incoming verification text
 * can reach the app; the start is asynchronous, and its outcome is reported to listener objects
 * attached to the returned task.
 */
using IxteNo.Mobile.Interfaces.CommonServices;
using Android.Gms.Auth.Api.Phone;
using Android.Gms.Tasks;
using Android.Runtime;

[assembly: Xamarin.Forms.Dependency(typeof(IxteNo.Mobile.Droid.ReadSMS.ListenToSms))]

namespace IxteNo.Mobile.Droid.ReadSMS
{


    public class ListenToSms : IListenToSmsRetriever
    {
        public void ListenToSmsRetriever()
        {
            var client = SmsRetriever.GetClient(MainActivity.CONTEXT);
            Task task = client.StartSmsRetriever();
            task.AddOnSuccessListener(new SuccessListener());
            task.AddOnFailureListener(new FailureListener());

        }

        /// <summary>
        /// Derives from Java.Lang.Object so the listener can be passed to the Java task API.
        /// </summary>
        private class SuccessListener : Java.Lang.Object, IOnSuccessListener
        {
            public void OnSuccess(Java.Lang.Object result)
            {

            }
        }
        private class FailureListener : Java.Lang.Object, IOnFailureListener
        {
            public void OnFailure(Java.Lang.Exception e)
            {

            }
        }
    }
}

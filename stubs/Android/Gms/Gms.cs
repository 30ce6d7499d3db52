// Stand-in for Google Play services (Android.Gms): the SMS Retriever client and its task listeners.
using Android;
using Android.Content;
using Android.Runtime;

namespace Android.Gms.Tasks
{
    [Register("com/google/android/gms/tasks/OnSuccessListener", "", "")]
    public interface IOnSuccessListener : IJavaObject
    {
        void OnSuccess(Java.Lang.Object result);
    }

    [Register("com/google/android/gms/tasks/OnFailureListener", "", "")]
    public interface IOnFailureListener : IJavaObject
    {
        void OnFailure(Java.Lang.Exception e);
    }

    /// <summary>A task that has completed: with success when no exception is set.</summary>
    public class Task
    {
        readonly Java.Lang.Exception exception;

        internal Task(Java.Lang.Exception exception)
        {
            this.exception = exception;
        }

        public Task AddOnSuccessListener(IOnSuccessListener listener)
        {
            if (exception == null)
                Emulator.Post(() => listener.OnSuccess(null));
            return this;
        }

        public Task AddOnFailureListener(IOnFailureListener listener)
        {
            if (exception != null)
                Emulator.Post(() => listener.OnFailure(exception));
            return this;
        }
    }
}

namespace Android.Gms.Auth.Api.Phone
{
    public static class SmsRetriever
    {
        public const string SmsRetrievedAction = "com.google.android.gms.auth.api.phone.SMS_RETRIEVED";
        public const string ExtraSmsMessage = "com.google.android.gms.auth.api.phone.EXTRA_SMS_MESSAGE";
        public const string ExtraStatus = "com.google.android.gms.auth.api.phone.EXTRA_STATUS";

        /// <summary>The app whose retriever waits for the next SMS, or null.</summary>
        internal static Context Listener;

        public static SmsRetrieverClient GetClient(Context context) => new SmsRetrieverClient(context);
    }

    public sealed class SmsRetrieverClient
    {
        readonly Context context;

        internal SmsRetrieverClient(Context context)
        {
            this.context = context;
        }

        /// <summary>Starts listening for the next verification SMS; the device's Play services start it at once.</summary>
        public Gms.Tasks.Task StartSmsRetriever()
        {
            SmsRetriever.Listener = context;
            return new Gms.Tasks.Task(null);
        }
    }
}

namespace Android.Gms.Common.Apis
{
    public static class CommonStatusCodes
    {
        public const int Success = 0;
        public const int Timeout = 15;
    }

    public sealed class Statuses : Java.Lang.Object
    {
        public Statuses(int statusCode)
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; }
    }
}

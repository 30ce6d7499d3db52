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
        public static SmsRetrieverClient GetClient(Context context) => new SmsRetrieverClient();
    }

    public sealed class SmsRetrieverClient
    {
        /// <summary>Starts listening for the next verification SMS; the device's Play services start it at once.</summary>
        public Gms.Tasks.Task StartSmsRetriever() => new Gms.Tasks.Task(null);
    }
}

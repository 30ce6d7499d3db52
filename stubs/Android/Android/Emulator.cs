// Stand-in for the Android device itself: its main thread's message queue, its sensors and storage, and what it shows to the user.
using System;
using System.Collections.Concurrent;
using System.Threading;
using Android.App;
using Android.Content;

namespace Android
{
    /// <summary>The device's state that whoever plays the phone sets and reads.</summary>
    public static class Emulator
    {
        static readonly ConcurrentQueue<(Action Action, bool Tick)> queue = new ConcurrentQueue<(Action, bool)>();
        static int mainThread = Thread.CurrentThread.ManagedThreadId;

        /// <summary>The face the camera sees in a liveness check: a live face (true) or one that fails the check.</summary>
        public static bool FaceLive { get; set; } = true;

        /// <summary>The device's Wi-Fi MAC address.</summary>
        public static string MacAddress { get; set; } = "02:00:00:00:00:00";

        /// <summary>The app's private folder (Android's files dir, also .NET's Personal folder there).</summary>
        public static string DataDirectory { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>The shared storage that other apps see (/storage/emulated/0 on a phone).</summary>
        public static string ExternalStorageDirectory { get; set; } = System.IO.Path.Combine(DataDirectory, "storage");

        /// <summary>Raised when the app starts an activity of another app (the intent and its request code, -1 without a result).</summary>
        public static event Action<Intent, int> ActivityStarted;

        /// <summary>Raised when the app posts a notification (its id and the notification).</summary>
        public static event Action<int, Notification> NotificationPosted;

        internal static void StartActivity(Intent intent, int requestCode) => ActivityStarted?.Invoke(intent, requestCode);

        internal static void Notify(int id, Notification notification) => NotificationPosted?.Invoke(id, notification);

        /// <summary>An SMS arrives: a started SMS retriever hands it to its app once (SMS_RETRIEVED broadcast); answers whether one was listening.</summary>
        public static bool ReceiveSms(string text)
        {
            var context = Interlocked.Exchange(ref Gms.Auth.Api.Phone.SmsRetriever.Listener, null);
            if (context == null)
                return false;
            var intent = new Intent(Gms.Auth.Api.Phone.SmsRetriever.SmsRetrievedAction);
            intent.Extras[Gms.Auth.Api.Phone.SmsRetriever.ExtraStatus] = new Gms.Common.Apis.Statuses(Gms.Common.Apis.CommonStatusCodes.Success);
            intent.Extras[Gms.Auth.Api.Phone.SmsRetriever.ExtraSmsMessage] = text;
            context.SendBroadcast(intent);
            return true;
        }

        /// <summary>Makes the calling thread the main (UI) thread, with its looper as the thread's SynchronizationContext (awaits there resume on it).</summary>
        public static void SetMainThread()
        {
            mainThread = Thread.CurrentThread.ManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(new MainThreadContext());
        }

        public static bool IsMainThread => Thread.CurrentThread.ManagedThreadId == mainThread;

        /// <summary>Queues work for the main thread.</summary>
        public static void Post(Action action) => queue.Enqueue((action, false));

        /// <summary>Queues a timer's or the animation clock's tick for the main thread.</summary>
        internal static void PostTick(Action action) => queue.Enqueue((action, true));

        /// <summary>How many queued actions other than ticks have run: the app's own work.</summary>
        public static long WorkDone { get; private set; }

        /// <summary>Runs the main thread's queued work, including what that work queues; returns how many ran.</summary>
        public static int RunPending()
        {
            int count = 0;
            while (queue.TryDequeue(out var item))
            {
                if (!item.Tick)
                    WorkDone++;
                item.Action();
                count++;
            }
            return count;
        }
    }

    /// <summary>The main thread's looper as a SynchronizationContext.</summary>
    sealed class MainThreadContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state) => Emulator.Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Emulator.IsMainThread)
            {
                d(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            Emulator.Post(() =>
            {
                try
                {
                    d(state);
                }
                finally
                {
                    done.Set();
                }
            });
            done.Wait();
        }

        public override SynchronizationContext CreateCopy() => this;
    }
}

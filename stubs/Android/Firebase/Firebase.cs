// Stand-in for Firebase (analytics written to the device log, the install's instance-id token, and the messaging service base that push messages are handed to).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics
    {
        public static FirebaseAnalytics GetInstance(Context context) => new FirebaseAnalytics();

        public void LogEvent(string name, Bundle parameters) => Android.Util.Log.Info("FA", "Logging event: " + name + " " + parameters);
    }
}

namespace Firebase.Iid
{
    public sealed class FirebaseInstanceId
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        static string FilePath => System.IO.Path.Combine(Android.Emulator.DataDirectory, "firebase.token");

        /// <summary>This app install's push token, kept in the app's folder (null until made).</summary>
        public string Token => System.IO.File.Exists(FilePath) ? System.IO.File.ReadAllText(FilePath) : null;

        /// <summary>Firebase at the app's start: makes the install's token if it has none; answers whether it made one (the app is then told through OnTokenRefresh).</summary>
        public static bool MakeToken()
        {
            if (Instance.Token != null)
                return false;
            System.IO.Directory.CreateDirectory(Android.Emulator.DataDirectory);
            System.IO.File.WriteAllText(FilePath, Guid.NewGuid().ToString("N"));
            return true;
        }
    }

    public class FirebaseInstanceIdService : Service
    {
        public virtual void OnTokenRefresh()
        {
        }
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }

    public sealed class RemoteMessage
    {
        readonly Notification notification;

        public RemoteMessage(IDictionary<string, string> data, string title = null, string body = null)
        {
            Data = data;
            if (title != null || body != null)
                notification = new Notification { Title = title, Body = body };
        }

        public IDictionary<string, string> Data { get; }

        public Notification GetNotification() => notification;

        public sealed class Notification
        {
            public string Title { get; internal set; }
            public string Body { get; internal set; }
        }
    }
}

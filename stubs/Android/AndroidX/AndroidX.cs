// Stand-in for the AndroidX Core library: notifications (posted to the device) and the file provider's content URIs.
using Android;
using Android.App;
using Android.Content;
using Uri = Android.Net.Uri;

namespace AndroidX.Core.App
{
    public static class NotificationCompat
    {
        public sealed class Builder
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId)
            {
                notification.ChannelId = channelId;
            }

            public Builder SetAutoCancel(bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
            public Builder SetSound(Uri sound) { notification.Sound = sound; return this; }
            public Builder SetVibrate(long[] pattern) { notification.Vibrate = pattern; return this; }
            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Builder SetSmallIcon(int icon) { notification.SmallIcon = icon; return this; }
            public Notification Build() => notification;
        }
    }

    public sealed class NotificationManagerCompat
    {
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();

        public void Notify(int id, Notification notification) => Emulator.Notify(id, notification);
    }
}

namespace AndroidX.Core.Content
{
    public static class FileProvider
    {
        /// <summary>
        /// Appends the file's whole absolute path with no check against the provider's declared
        /// roots; AndroidX maps the file through those roots and throws for files outside them.
        /// </summary>
        public static Uri GetUriForFile(Context context, string authority, Java.IO.File file) =>
            Uri.Parse("content://" + authority + new System.Uri(file.AbsolutePath).AbsolutePath);
    }
}

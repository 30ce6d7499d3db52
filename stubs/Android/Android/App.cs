// Stand-in for Mono.Android's Android.App, Android.Content and Android.Content.PM: activities, services, intents, content and the clipboard of the device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Uri = Android.Net.Uri;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
    }

    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    /// <summary>An activity; the system (Instrumentation) runs its lifecycle.</summary>
    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : Content.Context
    {
        public Activity()
        {
        }

        protected Activity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public Content.Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        /// <summary>
        /// Empty in this stub, so an override that skips the base call loses nothing, unlike
        /// Android, which throws SuperNotCalledException when a lifecycle callback skips it.
        /// </summary>
        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnStart() { }
        protected internal virtual void OnRestart() { }
        protected internal virtual void OnResume() { }
        protected internal virtual void OnPause() { }
        protected internal virtual void OnStop() { }
        protected internal virtual void OnDestroy() { }
        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Content.Intent data) { }

        public virtual void OnBackPressed() => Finish();

        /// <summary>
        /// This only raises Emulator.ActivityStarted, so no activity is made or run and no result
        /// comes back by itself, unlike Android, which launches the target activity.
        /// </summary>
        public void StartActivityForResult(Content.Intent intent, int requestCode) => Emulator.StartActivity(intent, requestCode);

        /// <summary>
        /// This only sets IsFinishing, unlike Android, where finishing also takes the activity
        /// through pause, stop and destroy.
        /// </summary>
        public void Finish() => IsFinishing = true;

        /// <summary>
        /// This finishes just this activity, unlike Android, which also finishes the activities
        /// below it in the task that share its affinity.
        /// </summary>
        public void FinishAffinity() => Finish();
    }

    /// <summary>Runs activities' lifecycle steps, as Android's system does.</summary>
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.OnCreate(icicle);
        public void CallActivityOnStart(Activity activity) => activity.OnStart();
        public void CallActivityOnRestart(Activity activity) => activity.OnRestart();
        public void CallActivityOnResume(Activity activity) => activity.OnResume();
        public void CallActivityOnPause(Activity activity) => activity.OnPause();
        public void CallActivityOnStop(Activity activity) => activity.OnStop();
        public void CallActivityOnDestroy(Activity activity) => activity.OnDestroy();
        public void CallActivityOnActivityResult(Activity activity, int requestCode, Result resultCode, Content.Intent data) => activity.OnActivityResult(requestCode, resultCode, data);
    }

    [Register("android/app/Service", DoNotGenerateAcw = true)]
    public class Service : Content.Context
    {
    }

    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : Content.Context
    {
        static Application application;

        public static Content.Context Context => application ??= new Application();
    }

    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000 }

    public sealed class PendingIntent
    {
        PendingIntent(Content.Intent intent)
        {
            Intent = intent;
        }

        public Content.Intent Intent { get; }

        /// <summary>
        /// The context, request code and flags are ignored, unlike Android, where they tell pending
        /// intents apart and control their use.
        /// </summary>
        public static PendingIntent GetActivity(Content.Context context, int requestCode, Content.Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);
    }

    /// <summary>A notification as the device shows it.</summary>
    public sealed class Notification
    {
        public string ChannelId { get; internal set; }
        public string Title { get; internal set; }
        public string Text { get; internal set; }
        public int SmallIcon { get; internal set; }
        public bool AutoCancel { get; internal set; }
        public Uri Sound { get; internal set; }
        public long[] Vibrate { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
    }
}

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public class Context : Java.Lang.Object
    {
        public const string ClipboardService = "clipboard";
        static readonly ClipboardManager clipboard = new ClipboardManager();

        public Context()
        {
        }

        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public PM.PackageManager PackageManager { get; } = new PM.PackageManager();

        /// <summary>The app's folder for files of the type (e.g. "Pictures") on shared storage.</summary>
        public Java.IO.File GetExternalFilesDir(string type)
        {
            // Android puts this folder under Android/data, then the package name, then files; this
            // stub leaves out the package folder.
            var path = Path.Combine(Emulator.ExternalStorageDirectory, "Android", "files", type ?? "");
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        /// <summary>
        /// Only the clipboard is known here and any other name gives null, unlike Android, which
        /// returns each system service it has.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name) => name == ClipboardService ? clipboard : null;

        public void StartActivity(Intent intent) => Emulator.StartActivity(intent, -1);

        /// <summary>Hands the intent, on the main thread, to each receiver whose [IntentFilter] names its action.</summary>
        public void SendBroadcast(Intent intent)
        {
            // Receivers are found by scanning the public types of loaded assemblies and matching
            // the action alone, with no check of [BroadcastReceiver] Enabled, unlike Android,
            // which delivers only to registered, enabled receivers.
            foreach (var type in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => a.GetExportedTypes()))
                if (!type.IsAbstract && typeof(BroadcastReceiver).IsAssignableFrom(type)
                    && type.GetCustomAttributes(typeof(App.IntentFilterAttribute), false).Cast<App.IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)))
                    Emulator.Post(() => ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(this, intent));
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    [Register("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionCreateDocument = "android.intent.action.CREATE_DOCUMENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context context, System.Type type)
        {
            Component = type;
        }

        public string Action { get; private set; }
        public string Type { get; private set; }
        public Uri Data { get; private set; }
        public System.Type Component { get; }
        public ActivityFlags Flags { get; private set; }
        public IList<string> Categories { get; } = new List<string>();
        public IDictionary<string, object> Extras { get; } = new Dictionary<string, object>();

        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, bool value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, Uri value) { Extras[name] = value; return this; }
        public bool GetBooleanExtra(string name, bool defaultValue) => Extras.TryGetValue(name, out var value) && value is bool b ? b : defaultValue;
        public Intent SetDataAndType(Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.Extras[ExtraIntent] = target;
            chooser.Extras[ExtraTitle] = title;
            return chooser;
        }

        public override string ToString() => "Intent { act=" + Action + (Data == null ? "" : " dat=" + Data) + (Type == null ? "" : " typ=" + Type) + " }";
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        ClearWhenTaskReset = 0x80000,
        NewDocument = 0x80000,
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
    }

    public class ActivityNotFoundException : Java.Lang.Exception
    {
    }

    public sealed class ContentValues
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public void Put(string key, string value) => Values[key] = value;
    }

    /// <summary>Content of the device: a content or file URI's path is the file's path on the device.</summary>
    public sealed class ContentResolver
    {
        /// <summary>Adds a file to shared storage in the values' relative path, under its display name.</summary>
        public Uri Insert(Uri url, ContentValues values)
        {
            values.Values.TryGetValue(Provider.MediaStore.IMediaColumns.RelativePath, out var folder);
            // The url is ignored and an empty file is made at once, and the returned URI's path is
            // the file's path on disk, unlike Android, whose MediaStore URIs carry a row id.
            var path = Path.Combine(Emulator.ExternalStorageDirectory, folder ?? "", values.Values[Provider.MediaStore.IMediaColumns.DisplayName]);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Create(path).Dispose();
            return Uri.Parse("content://media" + new System.Uri(path).AbsolutePath);
        }

        public ParcelFileDescriptor OpenFileDescriptor(Uri uri, string mode) => new ParcelFileDescriptor(new Java.IO.FileDescriptor(uri.Path, mode));

        public Stream OpenInputStream(Uri uri) => File.OpenRead(uri.Path);
    }

    [Register("android/content/ClipboardManager", DoNotGenerateAcw = true)]
    public sealed class ClipboardManager : Java.Lang.Object
    {
        public string Text { get; set; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags { MatchDefaultOnly = 0x10000 }

    public sealed class ResolveInfo
    {
        public string PackageName { get; internal set; }
    }

    public sealed class PackageManager
    {
        /// <summary>The device has one app that views any file and nothing else.</summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags) =>
            intent.Action == Intent.ActionView ? new List<ResolveInfo> { new ResolveInfo { PackageName = "viewer" } } : new List<ResolveInfo>();
    }
}

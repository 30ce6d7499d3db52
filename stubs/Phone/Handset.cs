// The phone: plays Android's part for the app (the system that runs MainActivity, Play services, the user's hands and sensors) and shows its screen as text.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Android;
using Android.App;
using Android.Content;
using Firebase.Iid;
using Firebase.Messaging;
using IxteNo.Mobile.Droid;
using IxteNo.Mobile.Views;
using Plugin.Fingerprint;
using Plugin.Media;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZXing.Net.Mobile.Forms;
using Application = Xamarin.Forms.Application;

namespace Phone
{
    public sealed class Handset : IDisposable
    {
        /// <summary>How long the app must do nothing (but timer ticks) for the phone to call it idle.</summary>
        static readonly TimeSpan Settle = TimeSpan.FromMilliseconds(200);

        readonly Instrumentation system = new Instrumentation();
        readonly List<Dialog> dialogs = new List<Dialog>();
        List<Page> shown = new List<Page>();
        Screen lastScreen;
        Intent picker;
        Notification notification;
        int pickerRequest = -1;
        bool running;

        public Handset(string dataDirectory)
        {
            DataDirectory = Path.GetFullPath(dataDirectory);
        }

        /// <summary>The app's folder on this phone: its database, key store, push token, pictures and downloads.</summary>
        public string DataDirectory { get; }

        public MainActivity Activity { get; private set; }

        /// <summary>What the phone tells besides the screen: intents for other apps, notifications, SMS, the app's failures.</summary>
        public event Action<string> Said;

        /// <summary>Makes the folder the app's storage and starts the app, as a tap on its icon does.</summary>
        public void Start()
        {
            Directory.CreateDirectory(DataDirectory);
            // .NET's Personal folder (HOME/Documents on Linux, "" while it is missing), where the app keeps its database, is in the app's folder on the device.
            System.Environment.SetEnvironmentVariable("HOME", DataDirectory);
            Directory.CreateDirectory(Path.Combine(DataDirectory, "Documents"));
            Emulator.DataDirectory = DataDirectory;
            Emulator.ExternalStorageDirectory = Path.Combine(DataDirectory, "storage");
            CrossMedia.PicturesFolder = Path.Combine(DataDirectory, "Pictures");
            Emulator.ActivityStarted += OnActivityStarted;
            Emulator.NotificationPosted += OnNotification;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => dialogs.Add(new Dialog(alert)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, sheet) => dialogs.Add(new Dialog(sheet)));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (page, prompt) => dialogs.Add(new Dialog(prompt)));
            HttpWatch.Start();
            // The signature service's certificate, which the app encrypts for: the one that the server the app is pointed at serves, as a phone of that deployment has it.
            var server = System.Environment.GetEnvironmentVariable("IXTENO_SERVER_URL");
            try
            {
                System.Environment.SetEnvironmentVariable("IXTENO_SERVICE_CERTIFICATE", server == null ? null : new HttpClient().GetStringAsync(server.TrimEnd('/') + "/stub/service-certificate").Result);
            }
            catch (AggregateException e)
            {
                System.Environment.SetEnvironmentVariable("IXTENO_SERVICE_CERTIFICATE", null);
                Say("no signature service certificate from " + server + ": " + e.InnerException?.Message);
            }
            Launch();
        }

        void Launch(Intent intent = null)
        {
            shown = new List<Page>();
            dialogs.Clear();
            Activity = new MainActivity { Intent = intent ?? new Intent() };
            system.CallActivityOnCreate(Activity, null);
            system.CallActivityOnStart(Activity);
            system.CallActivityOnResume(Activity);
            running = true;
            // Firebase makes the install's push token on its first start and tells the app's INSTANCE_ID_EVENT service.
            if (FirebaseInstanceId.MakeToken())
                Run(() => new MyFirebaseIIDService().OnTokenRefresh());
            Pump();
        }

        /// <summary>What the screen shows now.</summary>
        public Screen Screen() => lastScreen = Phone.Screen.Read(running ? Application.Current : null, running ? dialogs.LastOrDefault(d => d.IsOpen) : null);

        /// <summary>Runs one typed command, then lets the app work until it is idle.</summary>
        public void Do(string command)
        {
            var parts = command.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var verb = parts.Length > 0 ? parts[0].ToLowerInvariant() : "";
            var rest = parts.Length > 1 ? parts[1].Trim() : "";
            var screen = lastScreen ?? Screen();
            switch (verb)
            {
                case "":
                    break;
                case "tap":
                    var tapped = Item(screen, rest);
                    if (tapped?.Tap == null)
                        Say(tapped == null ? "no such item" : "nothing happens");
                    else
                        Run(tapped.Tap);
                    break;
                case "type":
                    var field = rest.Split(' ', 2);
                    var typedInto = Item(screen, field[0]);
                    if (typedInto?.Type == null)
                        Say(typedInto == null ? "no such item" : "that takes no typing");
                    else
                        Run(() => typedInto.Type(field.Length > 1 ? field[1] : ""));
                    break;
                case "back":
                    var dialog = dialogs.LastOrDefault(d => d.IsOpen);
                    if (dialog != null)
                        Run(dialog.Cancel);
                    else if (running)
                        Run(Activity.OnBackPressed);
                    break;
                case "sleep":
                    if (running)
                    {
                        system.CallActivityOnPause(Activity);
                        system.CallActivityOnStop(Activity);
                        running = false;
                    }
                    break;
                case "resume":
                    if (Activity.IsFinishing)
                    {
                        Launch();
                    }
                    else if (!running)
                    {
                        system.CallActivityOnRestart(Activity);
                        system.CallActivityOnStart(Activity);
                        system.CallActivityOnResume(Activity);
                        running = true;
                    }
                    break;
                case "net":
                    Connectivity.NetworkAccess = rest == "off" ? NetworkAccess.None : NetworkAccess.Internet;
                    break;
                case "finger":
                    Run(() => CrossFingerprint.Finger = Enum.Parse<FingerTouch>(rest, true));
                    break;
                case "face":
                    Emulator.FaceLive = rest != "fail";
                    break;
                case "camera":
                    CrossMedia.CameraPhoto = rest.Length == 0 ? null : Path.GetFullPath(rest);
                    break;
                case "scan":
                    Run(() => ZXingScannerView.SeenText = rest);
                    break;
                case "sms":
                    Say(Emulator.ReceiveSms(rest) ? "sms: read by the app" : "sms: arrived; the app was not listening");
                    break;
                case "push":
                    Run(() => new MyFirebaseMessagingService().OnMessageReceived(new RemoteMessage(Pairs(rest))));
                    break;
                case "drag":
                    var move = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    var dragged = Item(screen, move.FirstOrDefault());
                    if (dragged?.Drag == null || move.Length < 3)
                        Say(dragged == null ? "no such item" : "that does not move (drag N DX DY)");
                    else
                        Run(() => dragged.Drag(double.Parse(move[1], CultureInfo.InvariantCulture), double.Parse(move[2], CultureInfo.InvariantCulture)));
                    break;
                case "open":
                    Open();
                    break;
                case "pick":
                    Pick(rest);
                    break;
                case "wait":
                    Pump(TimeSpan.FromSeconds(double.Parse(rest.Length == 0 ? "1" : rest)), true);
                    break;
                default:
                    Say("unknown command: " + verb);
                    break;
            }
            Pump();
            if (running && Activity.IsFinishing)
            {
                system.CallActivityOnPause(Activity);
                system.CallActivityOnStop(Activity);
                system.CallActivityOnDestroy(Activity);
                running = false;
                Say("the app is closed ('resume' starts it again)");
            }
        }

        /// <summary>Answers the file picker (or the "save as" screen) the app opened, through MainActivity's activity result.</summary>
        void Pick(string file)
        {
            if (pickerRequest < 0)
            {
                Say("no file picker is open");
                return;
            }
            var data = new Intent().SetDataAndType(Android.Net.Uri.Parse(new Uri(Path.GetFullPath(file)).AbsoluteUri), picker.Type);
            var request = pickerRequest;
            pickerRequest = -1;
            Run(() => system.CallActivityOnActivityResult(Activity, request, Result.Ok, data));
        }

        /// <summary>The camera view's shutter: the camera page is told of the click, then handed the photo the phone's camera sees.</summary>
        internal static void Shutter()
        {
            CameraTestPage.OnClicked();
            if (CrossMedia.CameraPhoto != null)
                CameraTestPage.OnPhotoCaptured(File.ReadAllBytes(CrossMedia.CameraPhoto));
        }

        /// <summary>Runs the main thread until the app is idle: no HTTP request under way and nothing but timer ticks run for a while (at most the longest time), or for the whole time.</summary>
        public void Pump(TimeSpan? longest = null, bool wholeTime = false)
        {
            var end = DateTime.UtcNow + (longest ?? TimeSpan.FromSeconds(15));
            var quietSince = DateTime.UtcNow;
            var work = -1L;
            while (DateTime.UtcNow < end)
            {
                Run(() => Emulator.RunPending());
                Run(ShowPages);
                if (Emulator.WorkDone != work || HttpWatch.InFlight > 0)
                {
                    work = Emulator.WorkDone;
                    quietSince = DateTime.UtcNow;
                }
                else if (!wholeTime && DateTime.UtcNow - quietSince >= Settle)
                {
                    break;
                }
                Thread.Sleep(5);
            }
            lastScreen = null;
        }

        /// <summary>As Android's renderers do: a page that comes on screen is attached to the platform and appears; one that leaves disappears.</summary>
        void ShowPages()
        {
            var now = Phone.Screen.ShownPages(Application.Current);
            var gone = shown.Except(now).Reverse().ToList();
            var come = now.Except(shown).ToList();
            shown = now;
            foreach (var page in gone)
                page.SendDisappearing();
            foreach (var page in come)
            {
                page.IsPlatformEnabled = true;
                page.SendAppearing();
            }
        }

        void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Say("the app failed: " + e);
            }
        }

        void Say(string text) => Said?.Invoke(text);

        void OnActivityStarted(Intent intent, int request)
        {
            var target = intent.Extras.TryGetValue(Intent.ExtraIntent, out var chosen) ? (Intent)chosen : intent;
            if (target.Action == Intent.ActionGetContent || target.Action == Intent.ActionCreateDocument)
            {
                picker = target;
                pickerRequest = request;
                Say("intent: " + target + " (a file picker: answer it with 'pick FILE')");
            }
            else
            {
                Say("intent: " + target + (target.Data == null ? "" : " -> " + target.Data.Path));
            }
        }

        void OnNotification(int id, Notification posted)
        {
            notification = posted;
            Say("notification: " + posted.Title + ": " + posted.Text + " ('open' opens it)");
        }

        /// <summary>A tap on the last notification: Android closes the app's activity (its intent clears the top) and starts it again with that intent.</summary>
        void Open()
        {
            if (notification?.ContentIntent == null)
            {
                Say("no notification to open");
                return;
            }
            var intent = notification.ContentIntent.Intent;
            notification = null;
            // The fingerprint prompt of the closed activity goes with it.
            IxteNo.Mobile.App.OnSleepCancellationToken?.Cancel();
            if (running)
            {
                system.CallActivityOnPause(Activity);
                system.CallActivityOnStop(Activity);
            }
            system.CallActivityOnDestroy(Activity);
            Run(() => Launch(intent));
        }

        static ScreenItem Item(Screen screen, string number) => int.TryParse(number, out var n) ? screen[n] : null;

        /// <summary>"key=value key=value ..."; a value runs until the next key=.</summary>
        static IDictionary<string, string> Pairs(string text)
        {
            var pairs = new Dictionary<string, string>();
            string key = null;
            foreach (var word in text.Split(' '))
            {
                var equals = word.IndexOf('=');
                if (equals > 0)
                {
                    key = word.Substring(0, equals);
                    pairs[key] = word.Substring(equals + 1);
                }
                else if (key != null)
                {
                    pairs[key] += " " + word;
                }
            }
            return pairs;
        }

        /// <summary>Takes the phone's hands off the device (the app stays as it is).</summary>
        public void Dispose()
        {
            Emulator.ActivityStarted -= OnActivityStarted;
            Emulator.NotificationPosted -= OnNotification;
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            MessagingCenter.Unsubscribe<Page, PromptArguments>(this, Page.PromptSignalName);
        }

        /// <summary>Counts the HTTP requests under way, from .NET's own diagnostics events; fails them while the network is off.</summary>
        sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            static int inFlight;
            static IDisposable subscription;

            public static int InFlight => Volatile.Read(ref inFlight);

            public static void Start() => subscription ??= DiagnosticListener.AllListeners.Subscribe(new HttpWatch());

            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                    listener.Subscribe(this, name => name.StartsWith("System.Net.Http.HttpRequestOut"));
            }

            public void OnNext(KeyValuePair<string, object> e)
            {
                // With the phone's network off, a request fails before it leaves, as on a device with no network.
                if (e.Key == "System.Net.Http.HttpRequestOut.Start" && Connectivity.NetworkAccess != NetworkAccess.Internet)
                    throw new System.Net.Http.HttpRequestException("Network is unreachable");
                if (e.Key == "System.Net.Http.HttpRequestOut.Start")
                    Interlocked.Increment(ref inFlight);
                else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
                    Interlocked.Decrement(ref inFlight);
            }

            public void OnCompleted()
            {
            }

            public void OnError(Exception error)
            {
            }
        }
    }
}

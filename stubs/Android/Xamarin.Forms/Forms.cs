// Stand-in for Xamarin.Forms.Platform.Android: Forms.Init and its platform services on the device, and FormsAppCompatActivity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Makes the calling thread the main thread, installs the device's platform services and
        /// system resources, and registers every [assembly: Dependency] implementation of the
        /// app's assemblies with DependencyService.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            Emulator.SetMainThread();
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            var register = typeof(DependencyService).GetMethod(nameof(DependencyService.Register), 1, Type.EmptyTypes);
            foreach (var assembly in AppAssemblies(activity.GetType().Assembly))
                foreach (var dependency in assembly.GetCustomAttributesData().Where(a => a.AttributeType == typeof(DependencyAttribute)))
                    register.MakeGenericMethod((Type)dependency.ConstructorArguments[0].Value).Invoke(null, null);
            IsInitialized = true;
        }

        /// <summary>The assembly and all the assemblies it references, loaded.</summary>
        static IEnumerable<Assembly> AppAssemblies(Assembly root)
        {
            var seen = new Dictionary<string, Assembly>();
            var pending = new Stack<Assembly>(new[] { root });
            while (pending.Count > 0)
            {
                var assembly = pending.Pop();
                if (!seen.TryAdd(assembly.FullName, assembly))
                    continue;
                foreach (var name in assembly.GetReferencedAssemblies().Where(n => !seen.ContainsKey(n.FullName)))
                {
                    try
                    {
                        pending.Push(Assembly.Load(name));
                    }
                    catch (FileNotFoundException)
                    {
                    }
                }
            }
            return seen.Values;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        enum State { None, Create, Start, Restart, Resume, Pause, Stop }

        Application application;
        State previous, current;

        public void LoadApplication(Application application)
        {
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            application.NavigationProxy.Inner = new ModalNavigation();
        }

        /// <summary>Tells the app it starts, sleeps or resumes as the activity's lifecycle moves.</summary>
        void Move(State state)
        {
            previous = current;
            current = state;
            if (application == null)
                return;
            if (previous == State.Create && current == State.Start)
                application.SendStart();
            else if (previous == State.Restart && current == State.Start)
                application.SendResume();
            else if (previous == State.Pause && current == State.Stop)
                application.SendSleep();
        }

        protected internal override void OnCreate(Bundle savedInstanceState) => Move(State.Create);
        protected internal override void OnStart() => Move(State.Start);
        protected internal override void OnRestart() => Move(State.Restart);
        protected internal override void OnResume() => Move(State.Resume);
        protected internal override void OnPause() => Move(State.Pause);
        protected internal override void OnStop() => Move(State.Stop);

        /// <summary>The top page (the last modal, else the main page) handles back first; a modal page closes itself by default.</summary>
        public override void OnBackPressed()
        {
            var root = application?.MainPage?.Navigation.ModalStack.LastOrDefault() ?? application?.MainPage;
            if (root?.SendBackButtonPressed() != true)
                base.OnBackPressed();
        }
    }

    /// <summary>The app's modal pages as the platform holds them: a popped page leaves the stack at once, while the pop completes (and the page is let go) on a later turn of the main thread, once its view is gone.</summary>
    sealed class ModalNavigation : INavigation
    {
        readonly List<Page> modals = new List<Page>();

        public IReadOnlyList<Page> ModalStack => modals;

        public IReadOnlyList<Page> NavigationStack => new List<Page>();

        public Task PushModalAsync(Page modal) => PushModalAsync(modal, true);

        public Task PushModalAsync(Page modal, bool animated)
        {
            modals.Add(modal);
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            var modal = modals[modals.Count - 1];
            modals.RemoveAt(modals.Count - 1);
            var popped = new TaskCompletionSource<Page>();
            Emulator.Post(() => popped.SetResult(modal));
            return popped.Task;
        }

        // Page-to-page navigation belongs to a NavigationPage, not to the platform.
        public void InsertPageBefore(Page page, Page before) => throw new NotSupportedException();
        public Task<Page> PopAsync() => throw new NotSupportedException();
        public Task<Page> PopAsync(bool animated) => throw new NotSupportedException();
        public Task PopToRootAsync() => throw new NotSupportedException();
        public Task PopToRootAsync(bool animated) => throw new NotSupportedException();
        public Task PushAsync(Page page) => throw new NotSupportedException();
        public Task PushAsync(Page page, bool animated) => throw new NotSupportedException();
        public void RemovePage(Page page) => throw new NotSupportedException();
    }

    /// <summary>The device's side of Device: main thread, timers, sizes and the outside.</summary>
    sealed class AndroidPlatformServices : IPlatformServices
    {
        static readonly HashSet<Timer> timers = new HashSet<Timer>();

        public bool IsInvokeRequired => !Emulator.IsMainThread;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => Emulator.Post(action);

        public Ticker CreateTicker() => new AndroidTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

        /// <summary>Android's text sizes, in device-independent pixels.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 14,
            NamedSize.Medium => 18,
            NamedSize.Large => 22,
            NamedSize.Body => 16,
            NamedSize.Caption => 12,
            NamedSize.Header => 96,
            NamedSize.Title => 24,
            NamedSize.Subtitle => 16,
            _ => 14,
        };

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using var client = new System.Net.Http.HttpClient();
            return new MemoryStream(await client.GetByteArrayAsync(uri, cancellationToken));
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => Forms.Context.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.OriginalString)));

        public void QuitApplication() => (Forms.Context as global::Android.App.Activity)?.FinishAffinity();

        /// <summary>Calls back on the main thread after each interval for as long as the callback answers true.</summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => Emulator.PostTick(() =>
            {
                if (callback())
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else
                    lock (timers)
                        timers.Remove(timer);
            }), null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
            lock (timers)
                timers.Add(timer);
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }

        /// <summary>Nothing is drawn on the device, so views have no native size.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
    }

    /// <summary>Animation frames, every 16 ms on the main thread.</summary>
    sealed class AndroidTicker : Ticker
    {
        Timer timer;
        int pending;

        protected override void EnableTimer() => timer = new Timer(_ =>
        {
            if (Interlocked.Exchange(ref pending, 1) == 0)
                Emulator.PostTick(() =>
                {
                    pending = 0;
                    SendSignals();
                });
        }, null, 16, 16);

        protected override void DisableTimer() => timer?.Dispose();
    }

    /// <summary>A phone screen of 1080 x 1920 pixels at 2.625 pixels per unit.</summary>
    sealed class AndroidDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(1080 / ScalingFactor, 1920 / ScalingFactor);
        public override double ScalingFactor => 2.625;
    }

    sealed class ResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}

/*
 * The application. At start it refuses a rooted or jailbroken device (alert, then the app is
 * closed); a device that holds the user's credentials opens at the lock screen (PIN or
 * fingerprint), any other at the home page, where a new account is created or an existing one
 * logged in to. Going to the background brings the lock screen back on return, except while a
 * popup, a fingerprint prompt or the camera is up, since these send the app to the background
 * themselves. The static flags below are set by the pages to tell the app what is on screen.
 */
using System.Threading;
using IxteNo.Business.Management;
using IxteNo.Data.Interfaces.RootAndJailbreakCheck;
using IxteNo.Mobile.Views;
using Xamarin.Forms;

namespace IxteNo.Mobile
{
    public class App : Application
    {
        #region Shared state
        // The key store's service under which the platform's credential service saves the account.
        public const string AppName = "EldeVanMobile";

        public static bool IsOnStart { get; set; }
        public static bool IsLockScreenUp { get; set; }
        public static bool UsedPinForLogin { get; set; }
        public static CancellationTokenSource OnSleepCancellationToken { get; set; }

        public static bool IsModalScreenUp { get; set; }
        public static bool FingerprintGoesUpForAuthorizations { get; set; }
        public static bool FingerprintGoesUpForBiometricAuth { get; set; }
        public static bool TakingFrontPhoto { get; set; }
        public static bool TakingBackPhoto { get; set; }

        public static bool IsStartNewActivity { get; set; }
        public static bool AppIsOnStart { get; set; }
        public static bool AppIsOnResume { get; set; }
        public static bool IsPushNotificationFirstCycle { get; set; }
        public static bool PushNotificationFromForegroundMode { get; set; }
        public static bool PushNotificationClickEvent { get; set; }

        public static string NIC { get; set; }
        #endregion

        private bool _lockOnResume;

        public App()
        {
            IsOnStart = true;
            IsStartNewActivity = true;
            // A new app has none of the old one's pages on screen.
            IsLockScreenUp = IsModalScreenUp = FingerprintGoesUpForAuthorizations = FingerprintGoesUpForBiometricAuth = TakingFrontPhoto = TakingBackPhoto = false;
            if (Device.RuntimePlatform == Device.Android)
            {
                OnSleepCancellationToken = new CancellationTokenSource();
            }

            var rootCheck = DependencyService.Get<IRootAndJailbreakCheck>();
            if (rootCheck.IsRootedOrJailbroken())
            {
                MainPage = new ContentPage();
                CloseOnRootedDevice(rootCheck);
                return;
            }

            MainPage = CredentialServiceBc.DoCredentialsExist()
                ? new NavigationPage(new Login(true))
                : new NavigationPage(new HomePage());
        }

        private async void CloseOnRootedDevice(IRootAndJailbreakCheck rootCheck)
        {
            await MainPage.DisplayAlert("Aviso", "Por razões de segurança, a aplicação não pode ser utilizada num dispositivo com root ou jailbreak.", "OK");
            rootCheck.CloseApplication();
        }

        protected override void OnStart()
        {
            AppIsOnStart = true;
        }

        protected override void OnSleep()
        {
            if (IsLockScreenUp || IsModalScreenUp || FingerprintGoesUpForAuthorizations || FingerprintGoesUpForBiometricAuth || TakingFrontPhoto || TakingBackPhoto)
            {
                return;
            }
            _lockOnResume = CredentialServiceBc.DoCredentialsExist();
            if (_lockOnResume && Device.RuntimePlatform == Device.Android)
            {
                OnSleepCancellationToken?.Cancel();
            }
        }

        protected override void OnResume()
        {
            IsStartNewActivity = true;
            AppIsOnResume = true;
            // The biometric prompt that sent the app to the background has closed.
            FingerprintGoesUpForBiometricAuth = false;
            if (!_lockOnResume)
            {
                return;
            }
            _lockOnResume = false;
            if (Device.RuntimePlatform == Device.Android)
            {
                OnSleepCancellationToken = new CancellationTokenSource();
            }
            MainPage.Navigation.PushModalAsync(new Login(true));
        }
    }
}

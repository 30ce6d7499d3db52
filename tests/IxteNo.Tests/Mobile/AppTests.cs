/*
 * Tests the app's start and lifecycle by calling Android's activity callbacks directly through an
 * Instrumentation, once NewPhone has set the platform up. A new phone opens at HomePage, and with
 * a stored password a fresh MainActivity opens at Login. A sleep and resume pushes Login as a
 * modal unless a popup is up. The back key goes to the top popup, and the busy popup stays.
 */
using System.Linq;
using Android;
using Instrumentation = Android.App.Instrumentation;
using IxteNo.Business.Management;
using IxteNo.Mobile.Droid;
using IxteNo.Mobile.Views;
using IxteNo.Tests.Jobs;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace IxteNo.Tests.Mobile
{
    /// <summary>The app as the phone starts it: MainActivity loads App, which picks its first page and locks itself on return from the background.</summary>
    [Collection("Device")]
    public class AppTests
    {
        private static readonly Instrumentation Phone = new Instrumentation();

        /// <summary>Starts the app on a new phone; answers the activity (the tests play Android themselves from there).</summary>
        private static MainActivity StartOnNewDevice()
        {
            // Only the activity is kept; the test drives it itself after the handset is disposed.
            using var phone = PhoneTest.NewPhone();
            return phone.Activity;
        }

        private static void SleepAndResume(MainActivity activity)
        {
            // The callbacks follow Android's order for going to the background and back.
            // RunPending then runs work the app queued during them before the modal stack is
            // checked.
            Phone.CallActivityOnPause(activity);
            Phone.CallActivityOnStop(activity);
            Phone.CallActivityOnRestart(activity);
            Phone.CallActivityOnStart(activity);
            Phone.CallActivityOnResume(activity);
            Emulator.RunPending();
        }

        /// <summary>
        /// The page shown inside the root NavigationPage; the cast throws if MainPage is anything
        /// else.
        /// </summary>
        private static Page FirstPage => ((NavigationPage)Application.Current.MainPage).CurrentPage;

        /// <summary>
        /// Null when no modal page is pushed.
        /// </summary>
        private static Page TopModal => Application.Current.MainPage.Navigation.ModalStack.LastOrDefault();

        [Fact]
        public void OpensAtTheHomePageWithoutStoredCredentialsAndAtTheLockScreenWithThem()
        {
            StartOnNewDevice();
            Assert.IsType<HomePage>(FirstPage);

            // A password stored before a new activity is created is what switches the first page
            // to Login.
            CredentialServiceBc.SavePropertyAndData("Password", "123456");
            Phone.CallActivityOnCreate(new MainActivity(), null);
            Assert.IsType<Login>(FirstPage);
        }

        [Fact]
        public void ReturningFromTheBackgroundShowsTheLockScreenExceptWhileAPopupIsUp()
        {
            var activity = StartOnNewDevice();
            CredentialServiceBc.SavePropertyAndData("Password", "123456");
            SleepAndResume(activity);
            Assert.IsType<Login>(TopModal);

            activity = StartOnNewDevice();
            CredentialServiceBc.SavePropertyAndData("Password", "123456");
            // With a popup up, resuming leaves the modal stack empty.
            Application.Current.MainPage.Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Aceitou a autorização com sucesso"));
            SleepAndResume(activity);
            Assert.Null(TopModal);
        }

        [Fact]
        public void TheBackKeyGoesToTheTopPopupWhichClosesUnlessItKeepsIt()
        {
            var activity = StartOnNewDevice();
            var busy = new BusyPopUpPage();
            Application.Current.MainPage.Navigation.PushPopupAsync(busy);
            Application.Current.MainPage.Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Aceitou a autorização com sucesso"));
            // The first back press closes the success popup on top. The second reaches the busy
            // popup, which stays, and the activity is not finishing.
            activity.OnBackPressed();
            Assert.Same(busy, PopupNavigation.Instance.PopupStack.Last());
            activity.OnBackPressed();
            Assert.Same(busy, PopupNavigation.Instance.PopupStack.Last());
            Assert.False(activity.IsFinishing);
        }
    }
}

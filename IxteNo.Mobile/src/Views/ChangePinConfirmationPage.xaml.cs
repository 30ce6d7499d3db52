/*
 * Shows the PIN-change confirmation screen: it hands the username, final PIN and change-process id
 * to its view model, binds to it, pads the header on iOS and blocks the back button.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class ChangePinConfirmationPage : ContentPage {
        private ChangePinConfirmationPageViewModel ChangePinConfirmationPageViewModel { get; set; }

        public ChangePinConfirmationPage (string Username, string definitivePin, string changeProcessId) {
            InitializeComponent ();
            ChangePinConfirmationPageViewModel = new ChangePinConfirmationPageViewModel (this, Navigation);
            ChangePinConfirmationPageViewModel.Username = Username;
            ChangePinConfirmationPageViewModel.DefinitivePin = definitivePin;
            ChangePinConfirmationPageViewModel.ChangeProcessId = changeProcessId;
            // The values are assigned before BindingContext, so bindings read them when the
            // context is set.
            BindingContext = ChangePinConfirmationPageViewModel;

            if (Device.RuntimePlatform == Device.iOS) {
                // The top safe-area inset gets 25 more units before padding the header, so a 44
                // inset becomes 69.
                var safeInsets = On<Xamarin.Forms.PlatformConfiguration.iOS> ().SafeAreaInsets ();
                safeInsets.Top += 25 + 0;
                headerStack.Padding = safeInsets;
            }
        }
        /// <summary>
        /// Returning true consumes the hardware back press, so the page cannot be left that way.
        /// </summary>
        protected override bool OnBackButtonPressed () {
            return true;
        }

    }
}

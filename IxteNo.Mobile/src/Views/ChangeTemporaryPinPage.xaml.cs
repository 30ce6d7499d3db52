/*
 * Xamarin.Forms page that builds its view model from the page and its navigation, passes in the
 * username, binds to it, adds iOS safe-area padding to the header, and blocks the hardware back
 * button.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeTemporaryPinPage : ContentPage
    {
        private ChangeTemporaryPinPageViewModel ChangeTemporaryPinPageViewModel { get; set; }

        public ChangeTemporaryPinPage(string username)
        {
            InitializeComponent();
            ChangeTemporaryPinPageViewModel = new ChangeTemporaryPinPageViewModel(this, Navigation);
            ChangeTemporaryPinPageViewModel.Username = username;
            // Username is set before binding, so bindings see it from the start.
            BindingContext = ChangeTemporaryPinPageViewModel;

            if (Device.RuntimePlatform == Device.iOS)
            {
                Thickness safeAreaMargin = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // Adds 25 units below the top inset, e.g. an inset of 44 gives padding 69.
                safeAreaMargin.Top = safeAreaMargin.Top + 25;
                headerStack.Padding = safeAreaMargin;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so the page stays on the stack.
            return true;
        }
    }
}

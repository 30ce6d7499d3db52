/*
 * Builds the iOS service activation page: it hands itself and its Navigation to a new view model
 * used as binding context, pads the header below the safe area, and ignores the back button.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views.IOS
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServiceActivationPageIOS : ContentPage
    {
        ServiceActivationPageViewModel ServiceActivationPageViewModel { get; set; }

        public ServiceActivationPageIOS ()
        {
            InitializeComponent ();
            ServiceActivationPageViewModel = new ServiceActivationPageViewModel(this, Navigation);
            this.BindingContext = ServiceActivationPageViewModel;

            if (Device.RuntimePlatform == Device.iOS)
            {
                var bounds = this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // Adds 25 units on top of the safe-area inset before the header uses it.
                bounds.Top += 25;

                this.headerStack.Padding = bounds;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so the page stays open.
            return true;
        }
    }
}

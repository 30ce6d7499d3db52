/*
 * Builds the service activation screen, pads its header below the iOS safe area, binds it to a
 * view model holding this page and its navigation, and blocks the hardware back button.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServiceActivationPage : ContentPage
    {
        ServiceActivationPageViewModel ServiceActivationPageViewModel
        {
            get;
            set;
        }

        public ServiceActivationPage()
        {
            InitializeComponent();

            if ("iOS" == Device.RuntimePlatform)
            {
                Thickness safeAreaInsets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
                // Adds 25 units of top padding to the inset, e.g. a top inset of 44 becomes 69.
                safeAreaInsets.Top += 25;
                headerStack.Padding = safeAreaInsets;
            }

            ServiceActivationPageViewModel = new ServiceActivationPageViewModel(this, Navigation);
            BindingContext = ServiceActivationPageViewModel;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the page is not popped.
            return true;
        }
    }
}

/*
 * Sets up a page that, on iOS, pads its header below the safe area, binds to a view model built
 * with the page and its navigation, and ignores the hardware back button.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CitizenCardReadingInfoPage : ContentPage
    {
        private CitizenCardReadingInfoPageViewModel CitizenCardReadingInfoPageViewModel { get; set; }

        public CitizenCardReadingInfoPage()
        {
            InitializeComponent();

            if (Device.RuntimePlatform == "iOS")
            {
                // The header's top padding is the top safe-area inset plus 25; for example, an
                // inset of 44 gives 69.
                Thickness padding = On<Xamarin.Forms.PlatformConfiguration.iOS>()
                    .SafeAreaInsets();
                padding.Top += 25;
                headerStack.Padding = padding;
            }

            CitizenCardReadingInfoPageViewModel = new CitizenCardReadingInfoPageViewModel(this, Navigation);
            BindingContext = CitizenCardReadingInfoPageViewModel;
        }

        /// <summary>
        /// Returning true marks the back press as handled, so the back button does not leave this
        /// page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}

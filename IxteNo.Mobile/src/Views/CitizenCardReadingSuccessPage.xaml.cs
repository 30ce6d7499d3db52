/*
 * Shows the result page after a citizen card is read, handing the validation response, postal code
 * and error type to a view model that becomes the binding context; on iOS it pads the header below
 * the safe area, and it blocks the hardware back button.
 */
using IxteNo.Common;
using IxteNo.Mobile.Helpers;
using IxteNo.Mobile.ViewModels;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using IxteNo.Model.NordaVanService.PostalCodeService;
using IxteNo.Model.Enum;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CitizenCardReadingSuccessPage
    {
        private CitizenCardReadingSuccessPageViewModel CitizenCardReadingSuccessPageViewModel { get; set; }

        public CitizenCardReadingSuccessPage(GetValidatedocumentResponsePoolingResponse validateDocResponse, PostalCode postalCode, ErrorType errorType)
        {
            InitializeComponent();

            // The view model gets this page's Navigation so that it can move between pages itself.
            CitizenCardReadingSuccessPageViewModel = new
                CitizenCardReadingSuccessPageViewModel(Navigation);

            CitizenCardReadingSuccessPageViewModel.ValidateDocResponse = validateDocResponse;
            CitizenCardReadingSuccessPageViewModel.PostalCode = postalCode;

            CitizenCardReadingSuccessPageViewModel.ErrorType = errorType;

            // The binding context is set after the three values are assigned, so bindings already
            // see them when first evaluated.
            BindingContext = CitizenCardReadingSuccessPageViewModel;

            if (Device.RuntimePlatform == Device.iOS)
            {
                var iosPageSafeArea = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();

                // Adds 25 to the top inset, so a top inset of 44 gives the header 69 of top
                // padding.
                iosPageSafeArea.Top += 25;

                headerStack.Padding = iosPageSafeArea;
            }
        }

        /// <summary>
        /// Returning true consumes the hardware back press, so this page is not popped by it.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}

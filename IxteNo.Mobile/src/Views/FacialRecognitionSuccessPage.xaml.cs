/*
 * Shows the outcome of a facial recognition attempt. The constructor hands the result, error type
 * and selfie compare type to a new view model and binds the page to it. On iOS it also pads the
 * header, and it blocks the hardware back button.
 */
using IxteNo.Model.Enum;
using IxteNo.Mobile.Helpers;
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FacialRecognitionSuccessPage : ContentPage
    {
        FacialRecognitionSuccessPageViewModel FacialRecognitionSuccessPageViewModel { get; set; }
        public FacialRecognitionSuccessPage(bool isFacialRecognitionCompletedSuccessfully, ErrorType errorType, EnumSelfieCompareType enumSelfieCompareType)
        {
            InitializeComponent();
            // The view model receives this page's Navigation so it can move between pages itself.
            FacialRecognitionSuccessPageViewModel = new FacialRecognitionSuccessPageViewModel(Navigation);
            FacialRecognitionSuccessPageViewModel.IsFacialRecognitionCompletedSuccessfully = isFacialRecognitionCompletedSuccessfully;
            FacialRecognitionSuccessPageViewModel.ErrorType = errorType;
            FacialRecognitionSuccessPageViewModel.EnumSelfieCompareType = enumSelfieCompareType;
            BindingContext = FacialRecognitionSuccessPageViewModel;

            if (Device.RuntimePlatform == Device.iOS)
            {
                // The header padding is the iOS safe-area insets plus 25 extra points on top, so a
                // top inset of 44 gives 69.
                var t = On<iOS>().SafeAreaInsets();
                t.Top += 25;
                headerStack.Padding = t;
            }
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the Android back button does not
            // close this page.
            return true;
        }
    }
}

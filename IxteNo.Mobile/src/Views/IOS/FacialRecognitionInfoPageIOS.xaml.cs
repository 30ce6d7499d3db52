/*
 * Shows an iOS page bound to a FacialRecognitionInfoPageViewModel built from the page and its
 * Navigation, with one constructor also passing in a document-validation response. On iOS the
 * header padding is taken from the safe-area insets, with 25 extra units on top, and back-button
 * presses are consumed.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using IxteNo.Model.NordaVanService.ValidateDocumentService;

namespace IxteNo.Mobile.Views.IOS
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FacialRecognitionInfoPageIOS : ContentPage
    {
        FacialRecognitionInfoPageViewModel FacialRecognitionInfoPageViewModel { get; set; }
        public FacialRecognitionInfoPageIOS()
        {
            InitializeComponent();
            FacialRecognitionInfoPageViewModel = new FacialRecognitionInfoPageViewModel(this, Navigation);
            BindingContext = FacialRecognitionInfoPageViewModel;
            if (Device.RuntimePlatform == Device.iOS)
            {
                // The safe-area insets replace any padding set in XAML; the next assignment adds
                // 25 to the top, so a top inset of 44 becomes 69.
                headerStack.Padding = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                headerStack.Padding = new Thickness(
                    headerStack.Padding.Left,
                    headerStack.Padding.Top + 25,
                    headerStack.Padding.Right,
                    headerStack.Padding.Bottom);
            }
        }

        public FacialRecognitionInfoPageIOS(ValidateDocumentResponse validateDocResponse)
        {
            InitializeComponent();
            FacialRecognitionInfoPageViewModel = new FacialRecognitionInfoPageViewModel(this, Navigation);
            // Set before BindingContext so that bindings see the response when they are first
            // evaluated.
            FacialRecognitionInfoPageViewModel.ValidateDocResponse = validateDocResponse;
            BindingContext = FacialRecognitionInfoPageViewModel;
            if (Device.RuntimePlatform == Device.iOS)
            {
                headerStack.Padding = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                headerStack.Padding = new Thickness(
                    headerStack.Padding.Left,
                    headerStack.Padding.Top + 25,
                    headerStack.Padding.Right,
                    headerStack.Padding.Bottom);
            }
        }

        /// <summary>
        /// Returning true marks the back press as handled, so it does not pop this page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}

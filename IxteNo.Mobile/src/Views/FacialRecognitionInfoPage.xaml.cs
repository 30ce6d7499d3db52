/*
 * Builds a page whose view model is given the page itself and its Navigation, optionally along
 * with a document-validation response, and makes that view model the binding context. On iOS the
 * header is padded by the safe-area insets plus 25 more units at the top.
 */
using IxteNo.Mobile.ViewModels;
using IxteNo.Mobile.Views.CustomViews;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using IxteNo.Model.NordaVanService.ValidateDocumentService;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FacialRecognitionInfoPage : ContentPage
    {
        private FacialRecognitionInfoPageViewModel FacialRecognitionInfoPageViewModel { get; set; }

        public FacialRecognitionInfoPage()
        {
            InitializeComponent();
            // The padding is adjusted only on iOS; for example, a top inset of 44 becomes 69.
            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeInsets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                safeInsets.Top += 25;
                headerStack.Padding = safeInsets;
            }                
            // Created after InitializeComponent, so the page passed in already has its XAML
            // elements built.
            FacialRecognitionInfoPageViewModel = new FacialRecognitionInfoPageViewModel(this, Navigation); 
            BindingContext = FacialRecognitionInfoPageViewModel;
        }

        public FacialRecognitionInfoPage(ValidateDocumentResponse validateDocResponse)
        {
            InitializeComponent();            
            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeInsets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                safeInsets.Top += 25;
                headerStack.Padding = safeInsets;
            }
            FacialRecognitionInfoPageViewModel = new FacialRecognitionInfoPageViewModel(this, Navigation);
            // Assigned before BindingContext, so the view model already holds the response when
            // bindings first read it.
            FacialRecognitionInfoPageViewModel.ValidateDocResponse = validateDocResponse;
            BindingContext = FacialRecognitionInfoPageViewModel;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the hardware back button does not
            // leave this page.
            return true;
        }
    }
}

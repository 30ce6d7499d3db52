/*
 * Displays a document validation response: the constructor hands it to a view model that is bound
 * to this page, and on iOS pads the header below the safe area.
 */
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PostalCodeSuccessPage : ContentPage
    {
        PostalCodeSuccessPageViewModel PostalCodeSuccessPageViewModel { get; set; }

        public PostalCodeSuccessPage(ValidateDocumentResponse validateDocResponse)
        {
            InitializeComponent();
            PostalCodeSuccessPageViewModel = new PostalCodeSuccessPageViewModel(this, Navigation);
            // The response is set before the view model becomes the BindingContext, so the page is
            // bound with it already present.
            PostalCodeSuccessPageViewModel.ValidateDocResponse = validateDocResponse;
            BindingContext = PostalCodeSuccessPageViewModel;

            if (Device.RuntimePlatform == Device.iOS)
            {
                var thickness = this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // Only the top inset grows. For example, a safe-area top of 44 gives a header top
                // padding of 69, while the other sides keep the raw insets.
                thickness.Top = thickness.Top + 25;
                headerStack.Padding = thickness;
            }
        }
    }
}

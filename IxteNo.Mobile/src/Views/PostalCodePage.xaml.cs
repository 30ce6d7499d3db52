/*
 * Sets up the postal-code screen: on iOS it pads the header below the safe area, then builds a
 * view model from the page and its navigation, gives it the validation response passed in, and
 * binds the page to it.
 */
using IxteNo.Mobile.ViewModels;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PostalCodePage : Xamarin.Forms.ContentPage
    {
        PostalCodePageViewModel PostalCodePageViewModel { get; set; }

        public PostalCodePage(GetValidatedocumentResponsePoolingResponse validateDocResponse)
        {
            InitializeComponent();

            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
            {
                var s = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // Thickness is a struct, so this changes only the local copy, which becomes the
                // header's padding with 25 extra units on top.
                s.Top += 25;
                headerStack.Padding = s;
            }

            PostalCodePageViewModel = new PostalCodePageViewModel(this, Navigation);
            // The response is set before the binding context is assigned, so it is already in
            // place when bindings first read the view model.
            PostalCodePageViewModel.ValidateDocResponse = validateDocResponse;
            this.BindingContext = PostalCodePageViewModel;
        }
    }
}

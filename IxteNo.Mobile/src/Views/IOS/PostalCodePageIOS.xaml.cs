/*
 * Builds an iOS postal code page that passes the given validated-document response to its view
 * model, binds to that view model and pads the header to clear the safe area.
 */
using IxteNo.Mobile.ViewModels;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views.IOS
{ 
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PostalCodePageIOS : ContentPage
    {
        private PostalCodePageViewModel PostalCodePageViewModel { get; set; }

        public PostalCodePageIOS(GetValidatedocumentResponsePoolingResponse validateDocResponse)
        {
     
            InitializeComponent();
           
            PostalCodePageViewModel = new PostalCodePageViewModel(this,Navigation);
            // The response is set before BindingContext, so the first binding pass already sees
            // it.
            PostalCodePageViewModel.ValidateDocResponse = validateDocResponse;
            BindingContext = PostalCodePageViewModel;

            if (Device.RuntimePlatform == Device.iOS)
            {
                Thickness thickness = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
                // A 44-point top inset, for example, becomes 69.
                thickness.Top = thickness.Top + 25;
                headerStack.Padding = thickness;
            }
        }

     


    }
}

/*
 * Shows a page for confirming a security code: it builds a view model from the code type, optional
 * signature settings and optional external signature, then binds the page to it. On iOS it pads
 * the header below the safe area, and it blocks the hardware back button.
 */
using Xamarin.Forms.PlatformConfiguration;
using IxteNo.Mobile.ViewModels;
using IxteNo.Model.DigitalSignatureDocuments;
using IxteNo.Model.Enum;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmSecurityCodePage : ContentPage
    {
        ConfirmSecurityCodePageViewModel ConfirmSecurityCodePageViewModel { get; set; }

        public ConfirmSecurityCodePage(ConfirmSecurityCodeType confirmSecurityCodeType, DigitalSignatureDocumentsSettings digitalSignatureDocumentsSettings = null, Model.DigitalSignatureDocuments.ExternalSignature externalSignature = null)
        {
            // Creates the XAML elements, so it must run before headerStack is used below.
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
            {
                // Header padding fix
                var currentPagePadding = On<iOS>().SafeAreaInsets();
                // Adds 25 to the top safe-area inset, so a top inset of 44 gives a header top
                // padding of 69.
                currentPagePadding.Top += 25;
                this.headerStack.Padding = currentPagePadding;
            }

            // The view model gets this page and its Navigation, so it can navigate on its own.
            ConfirmSecurityCodePageViewModel = new ConfirmSecurityCodePageViewModel(this, Navigation);
            ConfirmSecurityCodePageViewModel.ConfirmSecurityCodeType = confirmSecurityCodeType;
            ConfirmSecurityCodePageViewModel.DigitalSignatureDocumentsSettings = digitalSignatureDocumentsSettings;
            ConfirmSecurityCodePageViewModel.ExternalSignature = externalSignature;
            // Set after all properties are assigned, so the first binding pass already sees them.
            BindingContext = ConfirmSecurityCodePageViewModel;
        }

        protected override bool OnBackButtonPressed()
        {

            // Returning true handles the back press, so the back button never closes this page.
            return true;
        }
    }
}

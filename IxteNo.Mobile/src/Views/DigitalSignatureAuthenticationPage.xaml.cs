/*
 * Hides the navigation bar, pads the header below the iOS safe area, then binds the page to a view
 * model built from this page, its navigation and the given settings.
 */
using IxteNo.Mobile.ViewModels;
using IxteNo.Model.DigitalSignatureDocuments;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DigitalSignatureAuthenticationPage : ContentPage
    {
        DigitalSignatureAuthenticationPageViewModel DigitalSignatureAuthenticationPageViewModel { get; set; }

        public DigitalSignatureAuthenticationPage(DigitalSignatureDocumentsSettings digitalSignatureDocumentsSettings)
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            if (Device.RuntimePlatform == Device.iOS)
            {
                Thickness padding = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
                // Only the top edge gets the extra 25: a top inset of 44 gives header padding of
                // 69, while the other sides keep their inset values.
                padding.Top += 25;

                headerStack.Padding = padding;
            }

            DigitalSignatureAuthenticationPageViewModel = new DigitalSignatureAuthenticationPageViewModel(this, Navigation);
            DigitalSignatureAuthenticationPageViewModel.DigitalSignatureDocumentsSettings = digitalSignatureDocumentsSettings;
            // Binding last lets XAML bindings resolve against a view model that already holds its
            // settings.
            BindingContext = DigitalSignatureAuthenticationPageViewModel;
        }
    }
}

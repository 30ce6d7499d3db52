/*
 * Code-behind for a settings page: the constructor builds the XAML layout, pads the header below
 * the iOS safe area, and binds a view model holding the page, its navigation and the given
 * settings.
 */
using IxteNo.Mobile.ViewModels;
using IxteNo.Model.DigitalSignatureDocuments;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DigitalSignatureDocumentSettingsPage : ContentPage
    {
        DigitalSignatureDocumentSettingsPageViewModel DigitalSignatureDocumentSettingsPageViewModel { get; set; }

        public DigitalSignatureDocumentSettingsPage(DigitalSignatureDocumentsSettings digitalSignatureDocumentsSettings)
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeAreaInsets = this.On<iOS>().SafeAreaInsets();
                // Thickness is a struct, so this edits a local copy that is then applied as the
                // header padding, e.g. a top inset of 44 becomes 69.
                safeAreaInsets.Top += 25;
                this.headerStack.Padding = safeAreaInsets;
            }

            DigitalSignatureDocumentSettingsPageViewModel = new DigitalSignatureDocumentSettingsPageViewModel(this, this.Navigation);
            // Settings are assigned before BindingContext, so the first binding pass already sees
            // them.
            DigitalSignatureDocumentSettingsPageViewModel.DigitalSignatureDocumentsSettings = digitalSignatureDocumentsSettings;
            this.BindingContext = DigitalSignatureDocumentSettingsPageViewModel;
        }
    }
}

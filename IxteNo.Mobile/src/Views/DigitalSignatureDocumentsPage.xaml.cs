/*
 * Code-behind for a page that pads its header below the iOS safe area, binds to a view model given
 * its navigation, and routes the back button through NavigationControl.
 */
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.ViewModels;
using IxteNo.Model.DigitalSignatureDocuments;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DigitalSignatureDocumentsPage : ContentPage
    {
        private DigitalSignatureDocumentsPageViewModel DigitalSignatureDocumentsPageViewModel { get; set; }

        public DigitalSignatureDocumentsPage()
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
            {
                Thickness t = this.On<iOS>().SafeAreaInsets();
                // The header sits 25 units below the top inset; an inset of 44 gives 69.
                t.Top += 25;
                headerStack.Padding = t;
            }

            // The view model is created after InitializeComponent, and setting it as
            // BindingContext lets the XAML bindings resolve against it.
            DigitalSignatureDocumentsPageViewModel = new DigitalSignatureDocumentsPageViewModel(this, this.Navigation);
            this.BindingContext = DigitalSignatureDocumentsPageViewModel;

        }

        protected override bool OnBackButtonPressed()
        {
            NavigationControl.PopModalAsync(this.Navigation, NavigationFlow.DigitalSignatureDocument);
            // Returning true suppresses the default back handling, so the page is closed only by
            // the PopModalAsync call above.
            return true;
        }
    }
}

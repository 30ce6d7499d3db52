/*
 * Shows a PDF preview page: it pads the header on iOS, hands the page, its navigation, the file
 * and the web view to a view model that becomes the binding context, and on back press resets the
 * viewer to page 1.
 */
using IxteNo.Mobile.ViewModels;
using IxteNo.Model.DigitalSignatureDocuments;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PDFPreviewSettingsPage : ContentPage
    {
        private PDFPreviewSettingsPageViewModel PDFPreviewSettingsPageViewModel
        {
            get;
            set;
        }

        public PDFPreviewSettingsPage(FileInfo fileInfo, bool defaultPage = false)
        {
            InitializeComponent();


            if (Device.RuntimePlatform == Device.iOS)
            {
                var top = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();

                // Adds 25 units on top of the safe-area inset, so the header sits lower than the
                // inset alone.
                top.Top += 25;
                headerStack.Padding = top;
            }

            PDFPreviewSettingsPageViewModel = new PDFPreviewSettingsPageViewModel(this, Navigation, fileInfo, defaultPage);

            PDFPreviewSettingsPageViewModel.PDFWebView = PDFWebView;

            this.BindingContext = PDFPreviewSettingsPageViewModel;
        }

        protected override bool OnBackButtonPressed()
        {
            //Dar o valor Page = 1 ao slidder 
            PDFWebView.EvaluateJavaScriptAsync("goToSelectedPage(1)");

            // False lets the default back navigation go ahead, and the script call is not awaited,
            // so navigation does not wait for it.
            return false;
        }
    }

}

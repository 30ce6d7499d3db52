/*
 * Hosts a page whose bindings come from a WebViewForSharePDFPageViewModel built from the page, its
 * Navigation and the given FileInfo, and on iOS pads the header below the safe area.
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
    public partial class WebViewForSharePDFPage : ContentPage
    {
        WebViewForSharePDFPageViewModel WebViewForSharePDFPageViewModel { get; set; }
        public WebViewForSharePDFPage(FileInfo fileInfo)
        {
            InitializeComponent();
            WebViewForSharePDFPageViewModel = new WebViewForSharePDFPageViewModel(this, Navigation, fileInfo);
            BindingContext = WebViewForSharePDFPageViewModel;

            if (Device.RuntimePlatform == Device.iOS)
            {
                var insets = this.On<iOS>().SafeAreaInsets();
                // SafeAreaInsets returns a Thickness value, so the extra 25 top units only take
                // effect once the value is assigned to headerStack.Padding.
                insets.Top += 25;

                headerStack.Padding = insets;
            }
        }
    }
}

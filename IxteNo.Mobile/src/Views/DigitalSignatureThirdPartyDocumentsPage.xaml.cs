/*
 * Creates the third-party documents page, on iOS reads the page's safe-area insets and adds 25 to
 * the top value, then builds its view model from the page and its navigation and makes it the
 * binding context.
 */
using IxteNo.Mobile.ViewModels;
using System.Net.Http;
using System.Net.NetworkInformation;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DigitalSignatureThirdPartyDocumentsPage : ContentPage
    {

        DigitalSignatureThirdPartyDocumentsPageViewModel DigitalSignatureThirdPartyDocumentsPageViewModel {
            get;
            set;
        }
        public DigitalSignatureThirdPartyDocumentsPage()
        {
            InitializeComponent();
            if (Device.RuntimePlatform == "iOS")//Margin Solution 
            {

                var insets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                insets.Top += 25;
                Padding = insets;
            }
            // The view model gets both the page and its Navigation; making it the BindingContext
            // points every binding in the page's XAML at it.
            DigitalSignatureThirdPartyDocumentsPageViewModel = new DigitalSignatureThirdPartyDocumentsPageViewModel(this, this.Navigation);
            this.BindingContext = DigitalSignatureThirdPartyDocumentsPageViewModel;
        }
    }
}

/*
 * Builds the authorization detail screen from its compiled XAML, pads its header clear of the iOS
 * safe area, then binds the page to a view model given this page and its navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

using IxteNo.Mobile.ViewModels;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AuthorizationDetailPage : ContentPage
    {
        AuthorizationDetailPageViewModel AuthorizationDetailPageViewModel { get; set; }
        
        public AuthorizationDetailPage()
        {
            // Must come first, because it creates headerStack, which the iOS branch below pads.
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
            {
                var offset = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // Adds 25 to the top inset, so a 44 top inset gives the header 69 of top padding.
                offset.Top = offset.Top + 25;
                headerStack.Padding = offset;
            }

            AuthorizationDetailPageViewModel = new AuthorizationDetailPageViewModel(this, Navigation);
            BindingContext = AuthorizationDetailPageViewModel;
        }
    }
}

/*
 * Builds the iOS page for confirming a security code: the constructor creates a view model given
 * this page and its navigation, stores the requested code type on it, binds it, then pads the
 * header below the device's safe area.
 */
using System.CodeDom.Compiler;
using IxteNo.Mobile.ViewModels;
using IxteNo.Model.Enum;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace IxteNo.Mobile.Views.IOS
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmSecurityCodePageIOS : ContentPage
    {
        private ConfirmSecurityCodePageViewModel ConfirmSecurityCodePageViewModel { get; set; }
       
        public ConfirmSecurityCodePageIOS (ConfirmSecurityCodeType confirmSecurityCodeType)
        {
            InitializeComponent();
            ConfirmSecurityCodePageViewModel = new ConfirmSecurityCodePageViewModel(this, Navigation);
            ConfirmSecurityCodePageViewModel.ConfirmSecurityCodeType = confirmSecurityCodeType;
            this.BindingContext = ConfirmSecurityCodePageViewModel;

            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
            {
                var safeAreaInsets = On<iOS>().SafeAreaInsets();
                // Adds 25 to the reported top inset, so a top inset of 44 gives the header a top
                // padding of 69.
                safeAreaInsets.Top += 25;
                headerStack.Padding = safeAreaInsets;
            }
        }
        /// <summary>
        /// Returning true marks the back press as handled, so the page is not popped by it.
        /// </summary>
        protected override bool OnBackButtonPressed() => true;
    }
}

/*
 * Shows the activation success screen on iOS with the same view model setup as the Android page.
 * It then pads the header below the device's safe area and blocks back navigation.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;

namespace IxteNo.Mobile.Views.IOS
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivateCMDSuccessPageIOS : ContentPage
    {

        #region -- Public properties --

        ActivateCMDSuccessPageViewModel ActivateCMDSuccessPageViewModel { get; set; }


        #endregion

        #region -- Public constructor --

        public ActivateCMDSuccessPageIOS(bool isAccountCompletedSuccessfully)
        {
            InitializeComponent();

            ActivateCMDSuccessPageViewModel = new ActivateCMDSuccessPageViewModel(Navigation);
            ActivateCMDSuccessPageViewModel.IsAccountCompletedSuccessfully = isAccountCompletedSuccessfully;
            BindingContext = ActivateCMDSuccessPageViewModel;

            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeInsets = this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // Thickness is a struct, so this changes a local copy of the insets; for example,
                // a top inset of 44 becomes 69 before it is applied.
                safeInsets.Top += 25;
                headerStack.Padding = safeInsets;
            }

        }

        #endregion


        #region --  Overrides --

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back request so the page stays open.
            return true;
        }

        #endregion
    }
}

/*
 * Builds the final activation screen and binds it to a view model that receives this page's
 * navigation and the outcome flag. On iOS it pads the header by the safe-area insets plus 25, and
 * the back button is swallowed.
 */
using System.Runtime.CompilerServices;

using IxteNo.Business;
using IxteNo.Common;
using IxteNo.Data;
using IxteNo.Mobile.ViewModels;
using Plugin.DeviceInfo;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivateCMDSuccessPage : ContentPage
    {
        private ActivateCMDSuccessPageViewModel ActivateCMDSuccessPageViewModel { get; set; }

        public ActivateCMDSuccessPage(bool isAccountCompletedSuccessfully)
        {
            InitializeComponent();

            ActivateCMDSuccessPageViewModel = new ActivateCMDSuccessPageViewModel(this.Navigation);
            // Set before BindingContext is assigned, so the first binding pass already sees the
            // outcome.
            ActivateCMDSuccessPageViewModel.IsAccountCompletedSuccessfully = isAccountCompletedSuccessfully;
            BindingContext = ActivateCMDSuccessPageViewModel;

            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
            {
                Thickness safeArea = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // For example, a top inset of 44 becomes 69.
                safeArea.Top += 25;
                headerStack.Padding = safeArea;
            }
        }

        /// <summary>
        /// No view model is bound here, so bound texts and commands stay empty.
        /// </summary>
        public ActivateCMDSuccessPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true marks the press as handled, so the page is not popped.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // Disable BackButton
            return true;
        }
    }
}

/*
 * Builds a page bound to a view model that receives this page and its navigation, pads the header
 * below the iOS safe area, and swallows back-button presses.
 */
using System;

using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views.IOS
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CitizenCardReadingInfoPageIOS : ContentPage
    {
        #region VIEW MODELS

        ////Citizen Card reading help pages
        CitizenCardReadingInfoPageViewModel CitizenCardReadingInfoPageViewModel { get; set; }
        #endregion

        #region CONSTRUCTORS
        public CitizenCardReadingInfoPageIOS()
        {
            InitializeComponent();
            CitizenCardReadingInfoPageViewModel = new CitizenCardReadingInfoPageViewModel(this, Navigation);
            BindingContext = CitizenCardReadingInfoPageViewModel;

            if (Device.RuntimePlatform == Device.iOS)
            {
                var safe = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(this.On<Xamarin.Forms.PlatformConfiguration.iOS>());
                // Adds 25 units below the top inset, so a top inset of 44 gives the header a top
                // padding of 69.
                safe.Top = safe.Top + 25;
                headerStack.Padding = safe;
            }
        }
        #endregion

        #region HELPER METHODS        
        protected override Boolean OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the default back navigation does
            // not run.
            return true;
        }
        #endregion
    }
}

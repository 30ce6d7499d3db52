/*
 * Shows a popup whose spinner runs only while the page is on screen. The constructor binds a fresh
 * view model, and appearing or disappearing toggles its IsRunning, so the indicator stops whenever
 * the popup is removed.
 */
using Rg.Plugins.Popup.Extensions;
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BusyPopUpPage : PopupPage
    {
        private BusyPopUpPageViewModel BusyPopUpPageViewModel { get; set; }
        public BusyPopUpPage()
        {

            InitializeComponent();
            BusyPopUpPageViewModel = new BusyPopUpPageViewModel();
            this.BindingContext = BusyPopUpPageViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.BusyPopUpPageViewModel.IsRunning = true;
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            this.BusyPopUpPageViewModel.IsRunning = false;
        }

        /// <summary>
        /// Returning true reports the press as handled, so nothing else reacts to it and the popup
        /// is left for code to pop.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // Prevent Close!
            return true;
        }
    }
}

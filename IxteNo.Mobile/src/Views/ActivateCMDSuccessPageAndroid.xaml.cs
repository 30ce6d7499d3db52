/*
 * Shows the activation success screen on Android and binds it to a view model that gets this
 * page's navigation and the completion flag. It also keeps the user on the page when back is
 * pressed.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivateCMDSuccessPageAndroid : ContentPage
    {
        #region -- Public properties --

        ActivateCMDSuccessPageViewModel ActivateCMDSuccessPageViewModel { get; set; }

        #endregion

        #region -- Public constructor --

        public ActivateCMDSuccessPageAndroid(bool isAccountCompletedSuccessfully)
        {
            InitializeComponent();

            ActivateCMDSuccessPageViewModel = new ActivateCMDSuccessPageViewModel(Navigation);
            ActivateCMDSuccessPageViewModel.IsAccountCompletedSuccessfully = isAccountCompletedSuccessfully;
            // The flag is set before the view model becomes the binding context, so the first
            // binding pass already reads the caller's value.
            BindingContext = ActivateCMDSuccessPageViewModel;

        }

        #endregion

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the page is not popped.
            return true;
        }

    }
}

/*
 * Code-behind for the home page: it builds the view model with the page's navigation, gives it the
 * internet status label, and binds it as the page's data context.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        HomePageViewModel HomePageViewModel { get; set; }
        public HomePage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            HomePageViewModel = new HomePageViewModel(Navigation);
            // The view model holds the label control itself, so it can update that label directly.
            HomePageViewModel.LabelInternetStatus = LabelInternetStatus;
            BindingContext = HomePageViewModel;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning false leaves the back press unhandled, so the platform's default back
            // behaviour still runs.
            return false;
        }
    }
}

/*
 * Xamarin.Forms page that pads its header clear of the iOS safe area, then builds its view model
 * from itself and its navigation and binds to it.
 */
using IxteNo.Mobile.Views.CustomViews;
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;



namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateDataLogPage : ContentPage
    {
        CreateDataLogPageViewModel CreateDataLogPageViewModel { get; set; }


        public CreateDataLogPage()
        {
            InitializeComponent();

            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeaAreaInsets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // The header gets the safe-area inset plus 25 extra units on top, so a top inset
                // of 44 becomes 69 of padding.
                safeaAreaInsets.Top += 25;
                headerStack.Padding = safeaAreaInsets;
            }
           

            CreateDataLogPageViewModel = new CreateDataLogPageViewModel(this, Navigation);
            BindingContext = CreateDataLogPageViewModel;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the hardware back press as handled, so it never pops this page.
            return true;
        }
    }
}

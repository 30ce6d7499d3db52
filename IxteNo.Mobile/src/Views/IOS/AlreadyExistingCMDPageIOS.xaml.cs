/*
 * Builds the view model from this page and its Navigation, passes it the Signature flag, and makes
 * it the binding context so the XAML's bound texts and commands resolve. On iOS it also pads the
 * header by the safe-area insets.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views.IOS
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlreadyExistingCMDPageIOS : ContentPage
    {
        public AlreadyExistingCMDPageViewModel AlreadyExistingCmdPageViewModel { get; set; }

        public AlreadyExistingCMDPageIOS(bool Signature)
        {
            InitializeComponent();

            AlreadyExistingCmdPageViewModel = new AlreadyExistingCMDPageViewModel(this, Navigation);

            AlreadyExistingCmdPageViewModel.Signature = Signature;
            BindingContext = AlreadyExistingCmdPageViewModel;

            if (Device.RuntimePlatform == "iOS")
            {
                var safeAreaInsets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // Thickness is a struct, so this edits a local copy; the extra top space takes
                // effect only through the assignment below.
                safeAreaInsets.Top += 25;
                headerStack.Padding = safeAreaInsets;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the hardware back press, so it never pops this page.
            return true;
        }
    }
}

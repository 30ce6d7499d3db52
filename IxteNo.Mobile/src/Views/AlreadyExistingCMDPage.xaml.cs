/*
 * Page bound to a view model that gets the page, its navigation and the Signature flag; on iOS the
 * header sits below the safe area.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlreadyExistingCMDPage : ContentPage
    {
        public AlreadyExistingCMDPageViewModel AlreadyExistingCmdPageViewModel { get; set; }

        public AlreadyExistingCMDPage(bool Signature)
        {
            InitializeComponent();

            if (Device.RuntimePlatform == "iOS")
            {
                var iosPadding = On<iOS>().SafeAreaInsets();
                // Adds 25 to the top safe-area inset before using it as header padding.
                iosPadding.Top += 25;
                headerStack.Padding = iosPadding;
            }

            AlreadyExistingCmdPageViewModel = new AlreadyExistingCMDPageViewModel(this, Navigation);

            // Set after construction but before binding, so bindings read the passed flag.
            AlreadyExistingCmdPageViewModel.Signature = Signature;

            BindingContext = AlreadyExistingCmdPageViewModel;
        }

        #region Override Methods

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press, so the page is not popped.
            return true;
        }

        #endregion Override Methods
    }
}

/*
 * Code-behind for a Xamarin.Forms page that builds its view model from the page and its
 * Navigation, binds to it, pads the header on iOS and blocks the hardware back button.
 */
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactsRegistrationPage
    {
        private ContactsRegistrationPageViewModel ContactsRegistrationPageViewModel { get; set; }

        #region Constructor

        public ContactsRegistrationPage()
        {
            InitializeComponent();

            ContactsRegistrationPageViewModel = new ContactsRegistrationPageViewModel(this, Navigation);
            BindingContext          = ContactsRegistrationPageViewModel;

            if (Device.RuntimePlatform == Device.iOS)
            {
                var iOSPadding = On<iOS>().SafeAreaInsets();
                // Adds 25 units beyond the safe-area top inset, so a 44 inset gives 69 top
                // padding; other edges keep their insets.
                iOSPadding.Top += 25;
                headerStack.Padding = iOSPadding;
            }
        }

        #endregion

        /// <summary>
        /// Returning true marks the press as handled, so the back button never pops this page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}

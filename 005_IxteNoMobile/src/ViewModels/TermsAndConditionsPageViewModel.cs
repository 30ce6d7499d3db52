using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// The terms-and-conditions step of the account creation, with only what its page sets; the account-creation flow fills in the rest.
    /// </summary>
    public class TermsAndConditionsPageViewModel : BaseViewModel
    {
        public TermsAndConditionsPageViewModel(INavigation navigation)
        {
            Navigation = navigation;
        }
    }
}

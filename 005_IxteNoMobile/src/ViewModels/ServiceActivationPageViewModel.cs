using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// The PIN step of the account creation, with only what its pages set; the account-creation flow fills in the rest.
    /// </summary>
    public class ServiceActivationPageViewModel : BaseViewModel
    {
        public ServiceActivationPageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;
        }
    }
}

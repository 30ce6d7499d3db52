/*
 * The third-party documents step of the digital signature; its page has no content of its own yet
 * (the documents page hides the option that opens it).
 */
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    public class DigitalSignatureThirdPartyDocumentsPageViewModel : BaseViewModel
    {
        public DigitalSignatureThirdPartyDocumentsPageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;
        }
    }
}

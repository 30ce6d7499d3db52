using IxteNo.Model.NordaVanService.ValidateDocumentService;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// The postal-code step of the account creation, with only what its pages set; the account-creation flow fills in the rest.
    /// </summary>
    public class PostalCodePageViewModel : BaseViewModel
    {
        public GetValidatedocumentResponsePoolingResponse ValidateDocResponse { get; set; }

        public PostalCodePageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;
        }
    }
}

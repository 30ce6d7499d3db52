using IxteNo.Model.NordaVanService.ValidateDocumentService;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// The face-recognition step of the account creation, with only what its pages set; the account-creation flow fills in the rest.
    /// </summary>
    public class FacialRecognitionInfoPageViewModel : BaseViewModel
    {
        public ValidateDocumentResponse ValidateDocResponse { get; set; }

        public FacialRecognitionInfoPageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;
        }
    }
}

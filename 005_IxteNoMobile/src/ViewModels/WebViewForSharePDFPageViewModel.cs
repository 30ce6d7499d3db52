using IxteNo.Model.DigitalSignatureDocuments;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// The signed-document page of the PDF signing, with only what its page sets; the PDF-signing flow fills in the rest.
    /// </summary>
    public class WebViewForSharePDFPageViewModel : BaseViewModel
    {
        public WebViewForSharePDFPageViewModel(Page page, INavigation navigation, FileInfo fileInfo)
        {
            Page = page;
            Navigation = navigation;
        }
    }
}

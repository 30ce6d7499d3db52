using Xamarin.Forms;

namespace IxteNo.Mobile.Views
{
    /// <summary>
    /// The first page of the PDF signing (the user's own documents), as the side menu opens it; the PDF-signing flow fills in its content.
    /// </summary>
    public class DigitalSignatureOwnDocumentsPage : ContentPage
    {
        public DigitalSignatureOwnDocumentsPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}

namespace IxteNo.Mobile.Views
{
    /// <summary>
    /// The digital signature as the side menu and the home buttons open it: the documents page, where
    /// signing one's own document is the option chosen.
    /// </summary>
    public class DigitalSignatureOwnDocumentsPage : DigitalSignatureDocumentsPage
    {
    }
}

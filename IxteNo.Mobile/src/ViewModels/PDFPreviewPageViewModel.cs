/*
 * The chosen page of the PDF with the signature box over it: the page's pan handler keeps the box's
 * position in the preview (PositionX/Y, from its top-left corner) and its quadrant here. The next
 * button keeps them in the signature settings and opens the signature details.
 */
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.CustomRenderer;
using IxteNo.Mobile.Views;
using IxteNo.Model.DigitalSignatureDocuments;
using IxteNo.Model.Enum;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    public class PDFPreviewPageViewModel : BaseViewModel
    {
        #region Properties
        private readonly FileInfo FileInfo;

        public PDFWebView PDFWebView { get; set; }

        public DigitalSignatureDocumentsSettings DigitalSignatureDocumentsSettings { get; set; }

        public double PositionX { get; set; }

        public double PositionY { get; set; }

        public PDFQuadrant PDFQuadrant { get; set; } = PDFQuadrant.TopLeft;

        public string FilePath => FileInfo.FilePath;

        public double HeightRequest => FileInfo.Orientation == Orientation.Horizontal ? 230 : 458;

        /// <summary>The box starts at the preview's top-left corner, where PositionX/Y are 0.</summary>
        public Rectangle LayoutBounds => new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

        public double Scale => 1;
        #endregion

        public PDFPreviewPageViewModel(Page page, INavigation navigation, FileInfo fileInfo)
        {
            Page = page;
            Navigation = navigation;
            FileInfo = fileInfo;

            LayoutBuilderProperties();

            PageAppearingCommand = new Command(() => PDFWebView?.EvaluateJavaScriptAsync("goToSelectedPage(" + DigitalSignatureDocumentsSettings.PageToSign + ")"));
            CancelButtonCommand = new Command(() => NavigationControl.PopModalAsync(Navigation, NavigationFlow.DigitalSignature));
            NextButtonCommand = new Command(Navigate);
        }

        private void Navigate()
        {
            DigitalSignatureDocumentsSettings.Position = (PositionX, PositionY);
            DigitalSignatureDocumentsSettings.PDFQuadrant = PDFQuadrant;
            NavigationControl.PushModalAsync(Navigation, new DigitalSignatureDocumentSettingsPage(DigitalSignatureDocumentsSettings), NavigationFlow.DigitalSignature);
        }

        private void LayoutBuilderProperties()
        {
            NavigationPage.SetHasNavigationBar(Page, false);
            NextButtonTextColor = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            CancelButtonBackgroundColor = "#E6E7E8";
            IsSubHeaderAvailable = true;
            HeaderTitle = "Assinatura Digital";
            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "VOLTAR";
        }
    }
}

/*
 * The signed document shown in a web view, with its header's share and close icons: share hands
 * the file to the platform's share sheet, close leaves the digital signature for the home page.
 */
using IxteNo.Common.Interfaces;
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.Views;
using IxteNo.Model.DigitalSignatureDocuments;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    public class WebViewForSharePDFPageViewModel : BaseViewModel
    {
        public string FilePath { get; }

        public Command ShareCommand { get; }

        public Command CloseCommand { get; }

        public WebViewForSharePDFPageViewModel(Page page, INavigation navigation, FileInfo fileInfo)
        {
            Page = page;
            Navigation = navigation;
            FilePath = fileInfo.FilePath;

            ShareCommand = new Command(() => DependencyService.Get<IFileService>().SharePdf(FilePath, fileInfo.FileName));
            CloseCommand = new Command(() => NavigationControl.PushModalAsync(Navigation, new Registration(), NavigationFlow.Common));
        }
    }
}

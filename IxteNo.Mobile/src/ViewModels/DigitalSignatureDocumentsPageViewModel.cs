/*
 * The first step of the digital signature: the user chooses to sign a document of their own or a
 * third party's. For their own document the next button opens the platform's file picker; the PDF
 * it answers with (MainActivity's "PDF Picked" message) opens the preview settings page.
 */
using IxteNo.Common.Interfaces;
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.Views;
using IxteNo.Model.DigitalSignatureDocuments;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// Keeps the two radio buttons exclusive through their setters and enables next while either is
    /// checked.
    /// </summary>
    public class DigitalSignatureDocumentsPageViewModel : BaseViewModel
    {
        #region Properties
        private readonly IFileService FileService;

        private bool _radioButton1IsChecked { get; set; }
        public bool RadioButton1IsChecked
        {
            get { return _radioButton1IsChecked; }
            set
            {
                _radioButton1IsChecked = value;
                OnPropertyChanged("RadioButton1IsChecked");
                // Checking one clears the other through its setter, which recomputes
                // ButtonIsEnabled too; unchecking leaves the other alone, so both can end
                // unchecked and next disabled.
                if (value)
                {
                    RadioButton2IsChecked = false;
                }
                ButtonIsEnabled = RadioButton1IsChecked || RadioButton2IsChecked;
            }
        }

        private bool _radioButton2IsChecked { get; set; }
        public bool RadioButton2IsChecked
        {
            get { return _radioButton2IsChecked; }
            set
            {
                _radioButton2IsChecked = value;
                OnPropertyChanged("RadioButton2IsChecked");
                if (value)
                {
                    RadioButton1IsChecked = false;
                }
                ButtonIsEnabled = RadioButton1IsChecked || RadioButton2IsChecked;
            }
        }
        #endregion

        public DigitalSignatureDocumentsPageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;
            FileService = DependencyService.Get<IFileService>();

            LayoutBuilderProperties();

            HamburgerMenuCommand = new Command(OpenHamburguerMenu);
            CancelButtonCommand = new Command(() => NavigationControl.PopModalAsync(Navigation, NavigationFlow.DigitalSignatureDocument));
            NextButtonCommand = new Command(Navigate);
        }

        private void Navigate()
        {
            if (RadioButton2IsChecked)
            {
                NavigationControl.PushModalAsync(Navigation, new DigitalSignatureThirdPartyDocumentsPage(), NavigationFlow.DigitalSignatureDocument);
                return;
            }

            // An earlier subscription is removed first, so repeated taps do not stack handlers
            // that would each push a page.
            MessagingCenter.Unsubscribe<object, FileInfo>(this, "PDF Picked");
            MessagingCenter.Subscribe<object, FileInfo>(this, "PDF Picked", (sender, fileInfo) =>
            {
                // The handler removes itself on the first message, so one pick opens at most one
                // page.
                MessagingCenter.Unsubscribe<object, FileInfo>(this, "PDF Picked");
                // A null FileInfo is shown as a file that is not a valid PDF.
                if (fileInfo == null)
                {
                    Page.DisplayAlert("Informação", "O ficheiro selecionado não é um documento PDF válido.", "OK");
                    return;
                }
                NavigationControl.PushModalAsync(Navigation, new PDFPreviewSettingsPage(fileInfo), NavigationFlow.DigitalSignature);
            });
            // The picker starts only after the subscription, so its answer always finds the
            // handler.
            FileService.FilePicker();
        }

        private void OpenHamburguerMenu()
        {
            // The menu opens only when the page's grandparent is a MasterDetailPage; otherwise
            // nothing happens.
            if (Page.Parent?.Parent is MasterDetailPage mainPage)
            {
                mainPage.IsPresented = true;
            }
        }

        private void LayoutBuilderProperties()
        {
            NavigationPage.SetHasNavigationBar(Page, false);
            BoxViewColor = "#E6E7E8";
            NextButtonTextColor = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            CancelButtonBackgroundColor = "#E6E7E8";
            IsSubHeaderAvailable = true;
            HasHamburgerMenu = true;
            HeaderTitle = "Assinatura Digital";
            NewLine = System.Environment.NewLine;
            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "SAIR";
            // The own-document option starts checked, which also enables next.
            RadioButton1IsChecked = true;
        }
    }
}

/*
 * The preview of the picked PDF: the user chooses whether the signature is visible and, if so, the
 * page it goes on (the page selector, or the last page). The next button opens the page where the
 * signature box is placed, or, for an invisible signature, the signature details.
 */
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.CustomRenderer;
using IxteNo.Mobile.Views;
using IxteNo.Model.DigitalSignatureDocuments;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// Every way of choosing a page (the page entry, the previous and next buttons, the last-page
    /// switch) ends in GoToPage, which validates the number and updates _selectedPage. Navigate
    /// later reads _selectedPage as the page to sign.
    /// </summary>
    public class PDFPreviewSettingsPageViewModel : BaseViewModel
    {
        #region Properties
        private readonly FileInfo FileInfo;
        /// <summary>
        /// When true, IsPageSelectorEnabled is set false at start and stays false whatever the
        /// last-page switch does, because SelectLastPage ANDs it with !DefaultPage.
        /// </summary>
        private readonly bool DefaultPage;
        /// <summary>
        /// The page currently shown. It starts at 1 and only GoToPage changes it, after checking
        /// the range, so it stays between 1 and NumberOfPages. The previous and next buttons step
        /// from it, and Navigate sends it as PageToSign.
        /// </summary>
        private int _selectedPage = 1;

        public PDFWebView PDFWebView { get; set; }

        public string FilePath => FileInfo.FilePath;

        /// <summary>
        /// The preview height is 230 for a horizontal document and 458 otherwise.
        /// </summary>
        public double HeightRequest => FileInfo.Orientation == Orientation.Horizontal ? 230 : 458;

        /// <summary>
        /// The preview's row is 20 taller than the preview itself: 458 + 20 = 478 for a vertical
        /// document, and 230 + 20 = 250 for a horizontal one.
        /// </summary>
        public GridLength FifthRowSize => new GridLength(HeightRequest + 20);

        public int NumberOfPages => FileInfo.NumberOfPages;

        private GridLength _sixthRowSize { get; set; }
        /// <summary>
        /// ShowPageSettings always sets this row together with SeventhRowSize. Both are 70 when the
        /// signature is visible and 0 when it is not, which collapses the page settings.
        /// </summary>
        public GridLength SixthRowSize
        {
            get { return _sixthRowSize; }
            set
            {
                _sixthRowSize = value;
                OnPropertyChanged("SixthRowSize");
            }
        }

        private GridLength _seventhRowSize { get; set; }
        public GridLength SeventhRowSize
        {
            get { return _seventhRowSize; }
            set
            {
                _seventhRowSize = value;
                OnPropertyChanged("SeventhRowSize");
            }
        }

        private string _pageNumberToNavigate { get; set; }
        /// <summary>
        /// The text of the page-number entry. GoToPage writes it after stepping or switching, so
        /// the entry shows the page actually displayed.
        /// </summary>
        public string PageNumberToNavigate
        {
            get { return _pageNumberToNavigate; }
            set
            {
                _pageNumberToNavigate = value;
                OnPropertyChanged("PageNumberToNavigate");
            }
        }

        private bool _isPageSelectorEnabled { get; set; }
        public bool IsPageSelectorEnabled
        {
            get { return _isPageSelectorEnabled; }
            set
            {
                _isPageSelectorEnabled = value;
                OnPropertyChanged("IsPageSelectorEnabled");
                // Changing whether the selector is enabled also recolours it and sets or clears
                // its bold text, so these always follow the flag.
                EnabledColor = value ? "#FFFFFF" : "#E6E7E8";
                FontAttributesForPageSelector = value ? FontAttributes.Bold : FontAttributes.None;
            }
        }

        private bool _isLastPageToggled { get; set; }
        public bool IsLastPageToggled
        {
            get { return _isLastPageToggled; }
            set
            {
                _isLastPageToggled = value;
                OnPropertyChanged("IsLastPageToggled");
                // Only the label's weight follows this flag. The page change itself comes through
                // OnLastPageToggledCommand.
                FontAttributesForLastPage = value ? FontAttributes.Bold : FontAttributes.None;
            }
        }

        private string _enabledColor { get; set; }
        public string EnabledColor
        {
            get { return _enabledColor; }
            set
            {
                _enabledColor = value;
                OnPropertyChanged("EnabledColor");
            }
        }

        private FontAttributes _fontAttributesForPageSelector { get; set; }
        public FontAttributes FontAttributesForPageSelector
        {
            get { return _fontAttributesForPageSelector; }
            set
            {
                _fontAttributesForPageSelector = value;
                OnPropertyChanged("FontAttributesForPageSelector");
            }
        }

        private FontAttributes _fontAttributesForLastPage { get; set; }
        public FontAttributes FontAttributesForLastPage
        {
            get { return _fontAttributesForLastPage; }
            set
            {
                _fontAttributesForLastPage = value;
                OnPropertyChanged("FontAttributesForLastPage");
            }
        }

        public Command<ToggledEventArgs> OnSignatureToggledCommand { get; }
        public Command<ToggledEventArgs> OnLastPageToggledCommand { get; }
        public Command<TextChangedEventArgs> OnTextChangedCommand { get; }
        public Command NavigatePreviousPageCommand { get; }
        public Command NavigateNextPageCommand { get; }
        #endregion

        /// <summary>
        /// FileInfo and DefaultPage must be assigned before LayoutBuilderProperties, because it
        /// reads FileInfo.FileName and DefaultPage.
        /// </summary>
        public PDFPreviewSettingsPageViewModel(Page page, INavigation navigation, FileInfo fileInfo, bool defaultPage)
        {
            Page = page;
            Navigation = navigation;
            FileInfo = fileInfo;
            DefaultPage = defaultPage;

            LayoutBuilderProperties();

            PageAppearingCommand = new Command(CloseSpinnerPopUp);
            OnSignatureToggledCommand = new Command<ToggledEventArgs>(e => ShowPageSettings(e.Value));
            OnLastPageToggledCommand = new Command<ToggledEventArgs>(e => SelectLastPage(e.Value));
            OnTextChangedCommand = new Command<TextChangedEventArgs>(e => GoToPage(e.NewTextValue));
            // Stepping is not bounded here. From page 1, "0" is passed, and from the last page of
            // a 12-page file, "13" is passed. GoToPage rejects both, so the buttons do nothing at
            // the ends.
            NavigatePreviousPageCommand = new Command(() => GoToPage((_selectedPage - 1).ToString()));
            NavigateNextPageCommand = new Command(() => GoToPage((_selectedPage + 1).ToString()));
            CancelButtonCommand = new Command(() => NavigationControl.PopModalAsync(Navigation, NavigationFlow.DigitalSignature));
            NextButtonCommand = new Command(Navigate);
        }

        private void ShowPageSettings(bool isVisible)
        {
            SixthRowSize = SeventhRowSize = isVisible ? new GridLength(70) : new GridLength(0);
        }

        private void SelectLastPage(bool isLastPage)
        {
            // The selector is usable only when the last page is not forced and the document is not
            // in DefaultPage mode.
            IsPageSelectorEnabled = !isLastPage && !DefaultPage;
            // Switching on jumps to the last page, for example 12 in a 12-page file. Switching off
            // returns to page 1, not to the page chosen before.
            GoToPage((isLastPage ? NumberOfPages : 1).ToString());
        }

        /// <summary>Shows the page typed or stepped to, when it is one of the document's pages.</summary>
        private void GoToPage(string pageNumber)
        {
            // Text that is empty, not a number, 0, or beyond the last page (for example "15" in a
            // 12-page file) is ignored. The shown page and _selectedPage stay as they were, and
            // the entry keeps what was typed.
            if (!int.TryParse(pageNumber, out int page) || page < 1 || page > NumberOfPages)
            {
                return;
            }

            _selectedPage = page;
            // When the text came from the entry it already matches, so the property is not set
            // again with the same value.
            if (PageNumberToNavigate != pageNumber)
            {
                PageNumberToNavigate = pageNumber;
            }
            // Until the view assigns PDFWebView, only the number is kept and nothing scrolls. The
            // script call is not awaited.
            PDFWebView?.EvaluateJavaScriptAsync("goToSelectedPage(" + page + ")");
        }

        private void Navigate()
        {
            // A new settings object is built on each tap. It carries the file, the visibility
            // choice and the selected page to the next page.
            var digitalSignatureDocumentsSettings = new DigitalSignatureDocumentsSettings
            {
                FileInfo = FileInfo,
                IsVisible = IsVisible,
                PageToSign = _selectedPage,
                Orientation = FileInfo.Orientation
            };

            // A visible signature still needs a position, so the preview page for placing the box
            // comes first. An invisible one skips straight to the details.
            if (IsVisible)
            {
                NavigationControl.PushModalAsync(Navigation, new PDFPreviewPage(digitalSignatureDocumentsSettings), NavigationFlow.DigitalSignature);
            }
            else
            {
                NavigationControl.PushModalAsync(Navigation, new DigitalSignatureDocumentSettingsPage(digitalSignatureDocumentsSettings), NavigationFlow.DigitalSignature);
            }
        }

        private void LayoutBuilderProperties()
        {
            NavigationPage.SetHasNavigationBar(Page, false);
            NextButtonTextColor = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            CancelButtonBackgroundColor = "#E6E7E8";
            IsSubHeaderAvailable = true;
            HeaderTitle = "Assinatura Digital";
            Title = FileInfo.FileName;
            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "VOLTAR";
            ButtonIsEnabled = true;
            IsVisible = true;
            // The page settings start expanded, matching IsVisible = true above.
            ShowPageSettings(true);
            IsPageSelectorEnabled = !DefaultPage;
            IsLastPageToggled = false;
            // The entry starts at "1", matching the initial _selectedPage.
            PageNumberToNavigate = "1";
        }
    }
}

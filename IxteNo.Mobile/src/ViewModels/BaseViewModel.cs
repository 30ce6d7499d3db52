/*
 * Shared state of every page's view model: the page and navigation it drives, the busy flag, the
 * commands the shared layout binds (next, cancel, appearing, disappearing, side menu) and the
 * texts, colours and font sizes of the header, titles and buttons. Each setter raises
 * PropertyChanged so the bound page follows.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using IxteNo.Mobile.Views;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// Pages share this as the base of their view models; each page's model replaces the defaults
    /// the constructor sets.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name when the argument is left out. The setters below pass
        /// nameof explicitly, so a renamed property keeps raising the right name.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Page and button backgrounds share the blue "#3c5dbc" and the header text is white. Other
        /// colours and texts start null until a derived model sets them. Notifications raised here
        /// reach no one yet, and the null-conditional invoke allows that.
        /// </summary>
        public BaseViewModel()
        {
            BackgroundColor = "#3c5dbc";
            ButtonBackgroundColor = "#3c5dbc";
            HeaderTitleColor = "#FFFFFF";
            HeaderFontSize = 16;
            SubtitleFontSize = 16;
            BodyFontSize = 14;
            BoldFontSize = 14;
            EntryFontSize = 16;
        }

        #region Page and navigation
        /// <summary>
        /// Navigation must be set before CloseSpinnerPopUp or NavigateToHomePage are called, since
        /// both use it without a null check.
        /// </summary>
        public Page Page { get; set; }

        public INavigation Navigation { get; set; }

        /// <summary>
        /// Read from the platform at each access and never notified, since the platform does not
        /// change while the app runs.
        /// </summary>
        public bool IsAndroid => Device.RuntimePlatform == Device.Android;

        public bool IsIOS => Device.RuntimePlatform == Device.iOS;

        bool _isBusy;
        /// <summary>
        /// Setting this only notifies bound views; it does not open or close the busy popup itself.
        /// </summary>
        public bool IsBusy { get => _isBusy; set { _isBusy = value; OnPropertyChanged(nameof(IsBusy)); } }

        /// <summary>
        /// Closes the busy popup when it is the popup on top; with no busy popup open it does nothing.
        /// </summary>
        public void CloseSpinnerPopUp()
        {
            // Only the top popup is checked, so a busy popup under another popup stays open.
            if (PopupNavigation.Instance.PopupStack.LastOrDefault() is BusyPopUpPage)
            {
                // Not awaited, so the method returns before the pop animation has finished.
                Navigation.PopPopupAsync();
            }
        }

        public void NavigateToHomePage()
        {
            // Pushes a fresh HomePage modally on top of the current stack, so each call adds one
            // more page.
            Navigation.PushModalAsync(new HomePage());
        }
        #endregion

        #region Commands
        /// <summary>
        /// Each command stays null until a page's model assigns one; a bound button with a null
        /// command runs nothing.
        /// </summary>
        ICommand _nextButtonCommand;
        public ICommand NextButtonCommand { get => _nextButtonCommand; set { _nextButtonCommand = value; OnPropertyChanged(nameof(NextButtonCommand)); } }

        ICommand _cancelButtonCommand;
        public ICommand CancelButtonCommand { get => _cancelButtonCommand; set { _cancelButtonCommand = value; OnPropertyChanged(nameof(CancelButtonCommand)); } }

        ICommand _pageAppearingCommand;
        public ICommand PageAppearingCommand { get => _pageAppearingCommand; set { _pageAppearingCommand = value; OnPropertyChanged(nameof(PageAppearingCommand)); } }

        ICommand _pageDisappearingCommand;
        public ICommand PageDisappearingCommand { get => _pageDisappearingCommand; set { _pageDisappearingCommand = value; OnPropertyChanged(nameof(PageDisappearingCommand)); } }

        ICommand _hamburgerMenuCommand;
        public ICommand HamburgerMenuCommand { get => _hamburgerMenuCommand; set { _hamburgerMenuCommand = value; OnPropertyChanged(nameof(HamburgerMenuCommand)); } }
        #endregion

        #region Texts
        /// <summary>
        /// The texts stay null until the page's model sets them, and a label bound to null shows
        /// nothing.
        /// </summary>
        string _title;
        public string Title { get => _title; set { _title = value; OnPropertyChanged(nameof(Title)); } }

        string _subTitle;
        public string SubTitle { get => _subTitle; set { _subTitle = value; OnPropertyChanged(nameof(SubTitle)); } }

        string _headerTitle;
        public string HeaderTitle { get => _headerTitle; set { _headerTitle = value; OnPropertyChanged(nameof(HeaderTitle)); } }

        string _nextButtonTitle;
        public string NextButtonTitle { get => _nextButtonTitle; set { _nextButtonTitle = value; OnPropertyChanged(nameof(NextButtonTitle)); } }

        string _cancelButtonTitle;
        public string CancelButtonTitle { get => _cancelButtonTitle; set { _cancelButtonTitle = value; OnPropertyChanged(nameof(CancelButtonTitle)); } }

        string _newLine;
        /// <summary>
        /// Kept as a bindable string so layouts can insert a line break through binding.
        /// </summary>
        public string NewLine { get => _newLine; set { _newLine = value; OnPropertyChanged(nameof(NewLine)); } }

        string _requiredFieldSymbol;
        /// <summary>
        /// The symbol and the three auxiliary fields mark required inputs; all start null.
        /// </summary>
        public string RequiredFieldSymbol { get => _requiredFieldSymbol; set { _requiredFieldSymbol = value; OnPropertyChanged(nameof(RequiredFieldSymbol)); } }

        string _auxRequiredField1;
        public string AuxRequiredField1 { get => _auxRequiredField1; set { _auxRequiredField1 = value; OnPropertyChanged(nameof(AuxRequiredField1)); } }

        string _auxRequiredField2;
        public string AuxRequiredField2 { get => _auxRequiredField2; set { _auxRequiredField2 = value; OnPropertyChanged(nameof(AuxRequiredField2)); } }

        string _auxRequiredField3;
        public string AuxRequiredField3 { get => _auxRequiredField3; set { _auxRequiredField3 = value; OnPropertyChanged(nameof(AuxRequiredField3)); } }
        #endregion

        #region Colours (hex strings)
        string _backgroundColor;
        /// <summary>
        /// Colours are stored as hex strings, like the constructor's "#3c5dbc" and
        /// ApplicationColors, not as Color values.
        /// </summary>
        public string BackgroundColor { get => _backgroundColor; set { _backgroundColor = value; OnPropertyChanged(nameof(BackgroundColor)); } }

        string _backgroundColorSecondOption;
        /// <summary>
        /// The "SecondOption" colours start null, so the layout falls back to its own colour until
        /// a page sets one.
        /// </summary>
        public string BackgroundColorSecondOption { get => _backgroundColorSecondOption; set { _backgroundColorSecondOption = value; OnPropertyChanged(nameof(BackgroundColorSecondOption)); } }

        string _buttonBackgroundColor;
        public string ButtonBackgroundColor { get => _buttonBackgroundColor; set { _buttonBackgroundColor = value; OnPropertyChanged(nameof(ButtonBackgroundColor)); } }

        string _textColor;
        public string TextColor { get => _textColor; set { _textColor = value; OnPropertyChanged(nameof(TextColor)); } }

        string _titleColor;
        public string TitleColor { get => _titleColor; set { _titleColor = value; OnPropertyChanged(nameof(TitleColor)); } }

        string _textColorSecondOption;
        public string TextColorSecondOption { get => _textColorSecondOption; set { _textColorSecondOption = value; OnPropertyChanged(nameof(TextColorSecondOption)); } }

        string _boxViewColor;
        public string BoxViewColor { get => _boxViewColor; set { _boxViewColor = value; OnPropertyChanged(nameof(BoxViewColor)); } }

        string _borderColor;
        public string BorderColor { get => _borderColor; set { _borderColor = value; OnPropertyChanged(nameof(BorderColor)); } }

        string _nextButtonTextColor;
        public string NextButtonTextColor { get => _nextButtonTextColor; set { _nextButtonTextColor = value; OnPropertyChanged(nameof(NextButtonTextColor)); } }

        string _cancelButtonTextColor;
        public string CancelButtonTextColor { get => _cancelButtonTextColor; set { _cancelButtonTextColor = value; OnPropertyChanged(nameof(CancelButtonTextColor)); } }

        string _cancelButtonBackgroundColor;
        public string CancelButtonBackgroundColor { get => _cancelButtonBackgroundColor; set { _cancelButtonBackgroundColor = value; OnPropertyChanged(nameof(CancelButtonBackgroundColor)); } }

        string _requiredFieldSymbolColor;
        public string RequiredFieldSymbolColor { get => _requiredFieldSymbolColor; set { _requiredFieldSymbolColor = value; OnPropertyChanged(nameof(RequiredFieldSymbolColor)); } }

        string _headerTitleColor;
        /// <summary>
        /// Starts as white "#FFFFFF" from the constructor.
        /// </summary>
        public string HeaderTitleColor { get => _headerTitleColor; set { _headerTitleColor = value; OnPropertyChanged(nameof(HeaderTitleColor)); } }
        #endregion

        #region Font sizes
        double _headerFontSize;
        /// <summary>
        /// The constructor sets 16 for header, subtitle and entry text and 14 for body and bold
        /// text.
        /// </summary>
        public double HeaderFontSize { get => _headerFontSize; set { _headerFontSize = value; OnPropertyChanged(nameof(HeaderFontSize)); } }

        double _subtitleFontSize;
        public double SubtitleFontSize { get => _subtitleFontSize; set { _subtitleFontSize = value; OnPropertyChanged(nameof(SubtitleFontSize)); } }

        double _bodyFontSize;
        public double BodyFontSize { get => _bodyFontSize; set { _bodyFontSize = value; OnPropertyChanged(nameof(BodyFontSize)); } }

        double _boldFontSize;
        public double BoldFontSize { get => _boldFontSize; set { _boldFontSize = value; OnPropertyChanged(nameof(BoldFontSize)); } }

        double _entryFontSize;
        public double EntryFontSize { get => _entryFontSize; set { _entryFontSize = value; OnPropertyChanged(nameof(EntryFontSize)); } }
        #endregion

        #region Visibility
        bool _isSubHeaderAvailable;
        /// <summary>
        /// All four flags start false, the default for bool, until a page's model sets them.
        /// </summary>
        public bool IsSubHeaderAvailable { get => _isSubHeaderAvailable; set { _isSubHeaderAvailable = value; OnPropertyChanged(nameof(IsSubHeaderAvailable)); } }

        bool _isVisible;
        public bool IsVisible { get => _isVisible; set { _isVisible = value; OnPropertyChanged(nameof(IsVisible)); } }

        bool _buttonIsEnabled;
        /// <summary>
        /// Starts false, so a button bound to it begins disabled until the page enables it.
        /// </summary>
        public bool ButtonIsEnabled { get => _buttonIsEnabled; set { _buttonIsEnabled = value; OnPropertyChanged(nameof(ButtonIsEnabled)); } }

        bool _hasHamburgerMenu;
        /// <summary>
        /// Works together with HamburgerMenuCommand, which handles the menu button when this flag
        /// shows it.
        /// </summary>
        public bool HasHamburgerMenu { get => _hasHamburgerMenu; set { _hasHamburgerMenu = value; OnPropertyChanged(nameof(HasHamburgerMenu)); } }
        #endregion
    }
}

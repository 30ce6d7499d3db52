/*
 * View model for a page that warns that an account already exists and asks whether to continue.
 * The constructor sets the fixed texts and colours, then wires three commands. The first warning
 * sentence is built on page appearing from the Signature flag. "SIM" pushes a platform-specific
 * data page modally, and "NÃO" pushes a new home page modally.
 */
using Xamarin.Forms;
using CreateDataLog = IxteNo.Mobile.Views.CreateDataLogPage;
using CreateDataLogIOS = IxteNo.Mobile.Views.IOS.CreateDataLogPageIOS;
using HomePageView = IxteNo.Mobile.Views.HomePage;

namespace IxteNo.Mobile.ViewModels
{
    public class AlreadyExistingCMDPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Plain auto-property read only in PageAppearing, so set it before the page appears. True
        /// gives "...Digital com Assinatura Digital associada. ", and false gives "...Digital
        /// associada. ".
        /// </summary>
        public bool Signature { get; set; }

        string _warningTextColor { get; set; }
        public string WarningTextColor
        {
            get { return _warningTextColor; }
            set
            {
                _warningTextColor = value;
                OnPropertyChanged(nameof(WarningTextColor));
            }
        }

        string _warningImageSource { get; set; }
        public string WarningImageSource
        {
            get { return _warningImageSource; }
            set
            {
                _warningImageSource = value;
                OnPropertyChanged(nameof(WarningImageSource));
            }
        }

        string _warningMessage1 { get; set; }
        public string WarningMessage1
        {
            get { return _warningMessage1; }
            set
            {
                _warningMessage1 = value;
                OnPropertyChanged(nameof(WarningMessage1));
            }
        }

        string _warningMessage2 { get; set; }
        public string WarningMessage2
        {
            get { return _warningMessage2; }
            set
            {
                _warningMessage2 = value;
                OnPropertyChanged(nameof(WarningMessage2));
            }
        }

        string _confirmationText { get; set; }
        public string ConfirmationText
        {
            get { return _confirmationText; }
            set
            {
                _confirmationText = value;
                OnPropertyChanged(nameof(ConfirmationText));
            }
        }

        /// <summary>
        /// Page and Navigation are stored before the commands exist, so the command handlers always
        /// find them set.
        /// </summary>
        public AlreadyExistingCMDPageViewModel(Page page, INavigation navigation)
        {
            Navigation = navigation;
            Page = page;

            LayoutBuilderProperties();

            PageAppearingCommand = new Command(PageAppearing);
            CancelButtonCommand = new Command(CancelTaskAndNavigate);
            NextButtonCommand = new Command(Navigate);
        }

        /// <summary>
        /// Because the sentence is built here rather than in the constructor, a Signature value
        /// assigned after construction is still picked up.
        /// </summary>
        void PageAppearing()
        {
            WarningMessage1 = $"Verificámos que já tem uma Chave Móvel Digital {(Signature ? "com Assinatura Digital associada. " : "associada. ")}";
        }

        /// <summary>
        /// Only WarningMessage1 is left unset here; every other warning text and colour is fixed at
        /// construction.
        /// </summary>
        void LayoutBuilderProperties()
        {
            BoxViewColor = "#E6E7E8";
            TextColor = "#000000";
            TitleColor = "#3c5dbc";
            WarningTextColor = "#E14A55";
            TextColorSecondOption = "#FFFFFF";
            NextButtonTextColor = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            IsSubHeaderAvailable = true;
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "Registo Chave Móvel Digital";
            SubTitle = "JÁ EXISTE UMA CONTA CHAVE MÓVEL DIGITAL";
            WarningImageSource = "alert";
            WarningMessage2 = "Caso pretenda fazer uma nova, iremos cancelar a anterior.";
            ConfirmationText = "Pretende continuar?";
            NextButtonTitle = "SIM";
            CancelButtonTitle = "NÃO";
        }

        /// <summary>
        /// The IsBusy check skips the command while a previous call is still inside this block. The
        /// platform checks are separate ifs, so nothing is pushed when neither IsAndroid nor IsIOS
        /// is true. IsBusy is cleared as soon as the push call returns, without waiting for the
        /// push to finish.
        /// </summary>
        void Navigate()
        {
            if (!IsBusy)
            {
                IsBusy = true;

                if (IsAndroid)
                    Navigation.PushModalAsync(new CreateDataLog());

                if (IsIOS)
                    Navigation.PushModalAsync(new CreateDataLogIOS());

                IsBusy = false;
            }
        }

        /// <summary>
        /// Only navigates. It pushes a fresh home page modally on top of the current stack.
        /// </summary>
        void CancelTaskAndNavigate()
        {
            Navigation.PushModalAsync(new HomePageView());
        }
    }
}

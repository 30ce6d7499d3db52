/*
 * The first page of a device without an account. "ATIVAR" starts the creation of a new Chave
 * Móvel Digital (terms and conditions first) and needs the internet, so it is enabled only when
 * the device is online, with a message below it otherwise; the link below opens the log-in of an
 * existing account.
 */
using System.Windows.Input;
using IxteNo.Mobile.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// Ties the create button to network access, checked on construction, each time the page
    /// appears and again on tap.
    /// </summary>
    public class HomePageViewModel : BaseViewModel
    {
        /// <summary>
        /// Set by the page; while null, only the bound message and the button state change.
        /// </summary>
        public Label LabelInternetStatus { get; set; }

        public ICommand CreateAccountButton { get; }

        public ICommand SkipToAuthenticationPageButton { get; }

        string _internetStatusMessage;
        public string InternetStatusMessage { get => _internetStatusMessage; set { _internetStatusMessage = value; OnPropertyChanged(nameof(InternetStatusMessage)); } }

        string _colorInternetStatusMessage;
        public string ColorInternetStatusMessage { get => _colorInternetStatusMessage; set { _colorInternetStatusMessage = value; OnPropertyChanged(nameof(ColorInternetStatusMessage)); } }

        bool _isButtonEnabled;
        public bool IsButtonEnabled { get => _isButtonEnabled; set { _isButtonEnabled = value; OnPropertyChanged(nameof(IsButtonEnabled)); } }

        string _infoTitle;
        public string InfoTitle { get => _infoTitle; set { _infoTitle = value; OnPropertyChanged(nameof(InfoTitle)); } }

        string _info;
        public string Info { get => _info; set { _info = value; OnPropertyChanged(nameof(Info)); } }

        string _buttonTitle;
        public string ButtonTitle { get => _buttonTitle; set { _buttonTitle = value; OnPropertyChanged(nameof(ButtonTitle)); } }

        public HomePageViewModel(INavigation navigation)
        {
            Navigation = navigation;

            LayoutBuilderProperties();
            UpdateInternetStatus();

            PageAppearingCommand = new Command(UpdateInternetStatus);
            CreateAccountButton = new Command(CreateAccount);
            SkipToAuthenticationPageButton = new Command(SkipToAuthentication);
        }

        /// <summary>
        /// Only NetworkAccess.Internet counts as online; local or constrained access disables the
        /// button, and the message is empty when online.
        /// </summary>
        void UpdateInternetStatus()
        {
            IsButtonEnabled = Connectivity.NetworkAccess == NetworkAccess.Internet;
            InternetStatusMessage = IsButtonEnabled ? "" : "Sem ligação à internet. Para ativar a Chave Móvel Digital necessita de estar ligado à internet.";
            if (LabelInternetStatus != null)
            {
                LabelInternetStatus.IsVisible = !IsButtonEnabled;
            }
        }

        /// <summary>
        /// Checks again right before navigating, since connectivity may have changed after the page
        /// appeared.
        /// </summary>
        void CreateAccount()
        {
            UpdateInternetStatus();
            if (IsButtonEnabled)
            {
                Navigation.PushModalAsync(new TermsAndConditionsPage());
            }
        }

        /// <summary>
        /// Logging in to an existing account is not gated on connectivity here.
        /// </summary>
        void SkipToAuthentication()
        {
            Navigation.PushModalAsync(new Registration());
        }

        /// <summary>
        /// The internet message is white on this page and only the create path shows it.
        /// </summary>
        void LayoutBuilderProperties()
        {
            TextColor = "#FFFFFF";
            ButtonBackgroundColor = "#FFFFFF";
            ColorInternetStatusMessage = "#FFFFFF";
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "Bem-vindo à ";
            SubTitle = "Chave Móvel Digital";
            InfoTitle = "Ative a sua Chave Móvel Digital. ";
            Info = "Tenha consigo o seu Cartão de Cidadão e o telemóvel que pretende associar.";
            ButtonTitle = "JÁ TENHO CHAVE MÓVEL DIGITAL";
        }
    }
}

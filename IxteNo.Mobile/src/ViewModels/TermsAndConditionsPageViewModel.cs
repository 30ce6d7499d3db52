/*
 * The first step of the creation of a Chave Móvel Digital: the citizen accepts the terms and
 * conditions of the service and of the facial-recognition provider, and agrees to the collection
 * of their images. The next button is enabled only while the three boxes are checked; the links
 * open each set of terms in the browser. Next opens the mobile-number step, cancel the home page.
 */
using System;
using System.Windows.Input;
using IxteNo.Mobile.Views;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    public class TermsAndConditionsPageViewModel : BaseViewModel
    {
        #region Properties
        /// <summary>
        /// Opened in the system browser by NavigateCommandToTermsCMD; the string is parsed with new
        /// Uri each time the command runs, so it must stay an absolute URI or the command throws
        /// UriFormatException.
        /// </summary>
        private const string TermsCMDUrl = "https://cmd.example/termos-e-condicoes";
        /// <summary>
        /// Same as TermsCMDUrl but for the second link, used by NavigateCommandToTermsNordaVan; it
        /// is parsed again on every tap.
        /// </summary>
        private const string TermsNordaVanUrl = "https://nordavan-auth.example/termos-e-condicoes";

        /// <summary>
        /// Backing store for SubTitle2; the setter raises PropertyChanged on every assignment, even
        /// when the value is unchanged, and the other text properties below follow the same
        /// pattern.
        /// </summary>
        private string _subTitle2 { get; set; }
        public string SubTitle2
        {
            get { return _subTitle2; }
            set
            {
                _subTitle2 = value;
                OnPropertyChanged(nameof(SubTitle2));
            }
        }

        private string _infoPart1 { get; set; }
        public string InfoPart1
        {
            get { return _infoPart1; }
            set
            {
                _infoPart1 = value;
                OnPropertyChanged(nameof(InfoPart1));
            }
        }

        private string _infoPart2 { get; set; }
        public string InfoPart2
        {
            get { return _infoPart2; }
            set
            {
                _infoPart2 = value;
                OnPropertyChanged(nameof(InfoPart2));
            }
        }

        private string _infoPart3 { get; set; }
        public string InfoPart3
        {
            get { return _infoPart3; }
            set
            {
                _infoPart3 = value;
                OnPropertyChanged(nameof(InfoPart3));
            }
        }

        private string _infoPart4 { get; set; }
        public string InfoPart4
        {
            get { return _infoPart4; }
            set
            {
                _infoPart4 = value;
                OnPropertyChanged(nameof(InfoPart4));
            }
        }

        /// <summary>
        /// State of the first box; this setter only raises PropertyChanged, and ButtonIsEnabled is
        /// recomputed only when one of the three checked-changed commands runs UpdateButtonState,
        /// so the view must fire those commands as well as bind the boxes.
        /// </summary>
        private bool _isChecked { get; set; }
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        private bool _isSecondBoxChecked { get; set; }
        public bool IsSecondBoxChecked
        {
            get { return _isSecondBoxChecked; }
            set
            {
                _isSecondBoxChecked = value;
                OnPropertyChanged(nameof(IsSecondBoxChecked));
            }
        }

        private bool _isThirdBoxChecked { get; set; }
        public bool IsThirdBoxChecked
        {
            get { return _isThirdBoxChecked; }
            set
            {
                _isThirdBoxChecked = value;
                OnPropertyChanged(nameof(IsThirdBoxChecked));
            }
        }

        /// <summary>
        /// The three checkbox commands share one handler, so which box changed does not matter:
        /// each run recomputes the enabled state from all three properties.
        /// </summary>
        public ICommand OnCheckBoxCheckedChanged { get; }
        public ICommand SecondOnCheckBoxCheckedChanged { get; }
        public ICommand ThirdOnCheckBoxCheckedChanged { get; }
        public ICommand NavigateCommandToTermsCMD { get; }
        public ICommand NavigateCommandToTermsNordaVan { get; }
        #endregion

        /// <summary>
        /// Navigation must be set before any command can run, since Navigate pushes through it;
        /// LayoutBuilderProperties runs first and leaves ButtonIsEnabled false, so next starts
        /// disabled.
        /// </summary>
        public TermsAndConditionsPageViewModel(INavigation navigation)
        {
            Navigation = navigation;

            LayoutBuilderProperties();

            OnCheckBoxCheckedChanged = new Command(UpdateButtonState);
            SecondOnCheckBoxCheckedChanged = new Command(UpdateButtonState);
            ThirdOnCheckBoxCheckedChanged = new Command(UpdateButtonState);
            NavigateCommandToTermsCMD = new Command(() => Device.OpenUri(new Uri(TermsCMDUrl)));
            NavigateCommandToTermsNordaVan = new Command(() => Device.OpenUri(new Uri(TermsNordaVanUrl)));
            CancelButtonCommand = new Command(NavigateToHomePage);
            NextButtonCommand = new Command(Navigate);
        }

        /// <summary>
        /// Example: boxes one and two checked, three not: true &amp;&amp; true &amp;&amp; false
        /// gives false and next stays disabled; checking the third gives true, and unchecking any
        /// box disables it again.
        /// </summary>
        private void UpdateButtonState()
        {
            ButtonIsEnabled = IsChecked && IsSecondBoxChecked && IsThirdBoxChecked;
        }

        /// <summary>
        /// Requires the button enabled and no navigation under way; the push is started without
        /// awaiting it, so IsBusy is true only while this method runs.
        /// </summary>
        private void Navigate()
        {
            if (!IsBusy && ButtonIsEnabled)
            {
                IsBusy = true;
                Navigation.PushModalAsync(new ContactsRegistrationPage());
                IsBusy = false;
            }
        }

        /// <summary>
        /// Colours are #RRGGBB hex strings; NewLine takes the platform's line separator, and
        /// ButtonIsEnabled starts false until UpdateButtonState sees all three boxes checked.
        /// </summary>
        private void LayoutBuilderProperties()
        {
            TextColor = "#000000";
            TitleColor = "#3c5dbc";
            NextButtonTextColor = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            CancelButtonBackgroundColor = "#E6E7E8";
            NewLine = Environment.NewLine;
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "Registo Chave Móvel Digital";
            SubTitle2 = "TERMOS E CONDIÇÕES";
            InfoPart1 = "Li e aceito os ";
            InfoPart2 = "Termos e Condições";
            InfoPart3 = "Autorizo a recolha e o tratamento da minha imagem para reconhecimento facial, nos ";
            InfoPart4 = "Autorizo a recolha das imagens do meu Cartão de Cidadão para validação da minha identidade.";
            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "SAIR";
            ButtonIsEnabled = false;
        }
    }
}

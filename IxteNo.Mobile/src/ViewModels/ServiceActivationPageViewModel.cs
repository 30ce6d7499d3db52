/*
 * The PIN step of the creation of a Chave Móvel Digital. The authentication PIN is always
 * defined (typed twice); the digital signature can be activated too, with the same PIN or, when
 * the citizen asks for it, with a PIN of its own (typed twice). PINs have 4 to 8 digits. Next
 * keeps the choice of the signature in the JoinToCMDData record (the code page reads it) and asks
 * the registry to create the account; the registry then sends a security code by SMS, which the
 * security-code page confirms. Cancel leaves for the home page.
 */
using System.Text.RegularExpressions;
using System.Windows.Input;
using IxteNo.Business.Management;
using IxteNo.Data.Components.Repository;
using IxteNo.Model.Enum;
using IxteNo.Model.JoinToCMDService;
using IxteNo.Model.Service;
using IxteNo.Mobile.Views;
using IxteNo.Mobile.Views.IOS;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// The PIN fields drive Navigate. It validates the authentication PIN, and also the signature
    /// PIN when that one is separate. It then records the signature choice, creates the account,
    /// and maps the returned code to the next page or an alert.
    /// </summary>
    public class ServiceActivationPageViewModel : BaseViewModel
    {
        #region Properties
        private string _info { get; set; }
        public string Info
        {
            get { return _info; }
            set
            {
                _info = value;
                OnPropertyChanged(nameof(Info));
            }
        }

        private string _enableDigitalAuthenticationLabel { get; set; }
        public string EnableDigitalAuthenticationLabel
        {
            get { return _enableDigitalAuthenticationLabel; }
            set
            {
                _enableDigitalAuthenticationLabel = value;
                OnPropertyChanged(nameof(EnableDigitalAuthenticationLabel));
            }
        }

        private string _enableDigitalSignatureLabel { get; set; }
        public string EnableDigitalSignatureLabel
        {
            get { return _enableDigitalSignatureLabel; }
            set
            {
                _enableDigitalSignatureLabel = value;
                OnPropertyChanged(nameof(EnableDigitalSignatureLabel));
            }
        }

        /// <summary>
        /// Placeholder text for the entry. The typed PIN is held in DigitalAuthenticationPin.
        /// </summary>
        private string _digitalAuthenticationPinField { get; set; }
        public string DigitalAuthenticationPinField
        {
            get { return _digitalAuthenticationPinField; }
            set
            {
                _digitalAuthenticationPinField = value;
                OnPropertyChanged(nameof(DigitalAuthenticationPinField));
            }
        }

        private string _confirmDigitalAuthenticationPinField { get; set; }
        public string ConfirmDigitalAuthenticationPinField
        {
            get { return _confirmDigitalAuthenticationPinField; }
            set
            {
                _confirmDigitalAuthenticationPinField = value;
                OnPropertyChanged(nameof(ConfirmDigitalAuthenticationPinField));
            }
        }

        private string _digitalSignaturePinField { get; set; }
        public string DigitalSignaturePinField
        {
            get { return _digitalSignaturePinField; }
            set
            {
                _digitalSignaturePinField = value;
                OnPropertyChanged(nameof(DigitalSignaturePinField));
            }
        }

        private string _confirmDigitalSignaturePinField { get; set; }
        public string ConfirmDigitalSignaturePinField
        {
            get { return _confirmDigitalSignaturePinField; }
            set
            {
                _confirmDigitalSignaturePinField = value;
                OnPropertyChanged(nameof(ConfirmDigitalSignaturePinField));
            }
        }

        /// <summary>
        /// The PIN as typed, checked by CheckPin against its confirmation and then sent to
        /// CreateCmdAccount.
        /// </summary>
        private string _digitalAuthenticationPin { get; set; }
        public string DigitalAuthenticationPin
        {
            get { return _digitalAuthenticationPin; }
            set
            {
                _digitalAuthenticationPin = value;
                OnPropertyChanged(nameof(DigitalAuthenticationPin));
            }
        }

        private string _confirmDigitalAuthenticationPin { get; set; }
        public string ConfirmDigitalAuthenticationPin
        {
            get { return _confirmDigitalAuthenticationPin; }
            set
            {
                _confirmDigitalAuthenticationPin = value;
                OnPropertyChanged(nameof(ConfirmDigitalAuthenticationPin));
            }
        }

        private string _digitalSignaturePin { get; set; }
        public string DigitalSignaturePin
        {
            get { return _digitalSignaturePin; }
            set
            {
                _digitalSignaturePin = value;
                OnPropertyChanged(nameof(DigitalSignaturePin));
            }
        }

        private string _confirmDigitalSignaturePin { get; set; }
        public string ConfirmDigitalSignaturePin
        {
            get { return _confirmDigitalSignaturePin; }
            set
            {
                _confirmDigitalSignaturePin = value;
                OnPropertyChanged(nameof(ConfirmDigitalSignaturePin));
            }
        }

        /// <summary>
        /// The digital signature is to be activated.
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

        /// <summary>
        /// The signature gets a PIN of its own.
        /// </summary>
        private bool _isToggled { get; set; }
        public bool IsToggled
        {
            get { return _isToggled; }
            set
            {
                _isToggled = value;
                OnPropertyChanged(nameof(IsToggled));
            }
        }

        private bool _isNewPinForDigitalSignatureEnabled { get; set; }
        /// <summary>
        /// Derived: only OnNewSignaturePinCheckedChanged sets it, to IsChecked &amp;&amp;
        /// IsToggled. Navigate reads this flag, not IsToggled, so a separate signature PIN counts
        /// only while the signature is also to be activated.
        /// </summary>
        public bool IsNewPinForDigitalSignatureEnabled
        {
            get { return _isNewPinForDigitalSignatureEnabled; }
            set
            {
                _isNewPinForDigitalSignatureEnabled = value;
                OnPropertyChanged(nameof(IsNewPinForDigitalSignatureEnabled));
            }
        }

        /// <summary>
        /// The rows above the seventh are fixed; only the seventh changes size.
        /// </summary>
        public GridLength ZeroRowSize { get; } = new GridLength(0.5, GridUnitType.Star);
        public GridLength FirstRowSize { get; } = new GridLength(40);
        public GridLength SecondRowSize { get; } = new GridLength(0.5, GridUnitType.Star);
        public GridLength ThirdRowSize { get; } = new GridLength(0.5, GridUnitType.Star);
        public GridLength FourthRowSize { get; } = new GridLength(2, GridUnitType.Star);
        public GridLength FifthRowSize { get; } = new GridLength(0.5, GridUnitType.Star);
        public GridLength SixthRowSize { get; } = GridLength.Auto;

        /// <summary>
        /// Starts at 1 star and grows to 3 stars while the separate signature PIN fields are shown.
        /// </summary>
        private GridLength _seventhRowSize { get; set; } = new GridLength(1, GridUnitType.Star);
        public GridLength SeventhRowSize
        {
            get { return _seventhRowSize; }
            set
            {
                _seventhRowSize = value;
                OnPropertyChanged(nameof(SeventhRowSize));
            }
        }

        public ICommand OnCheckBoxCheckedChanged { get; }
        public ICommand OnSwitchCheckedChanged { get; }
        #endregion

        private readonly JoinToCMDBc _joinToCMDBc = new JoinToCMDBc();
        /// <summary>
        /// Holds the registration record that Navigate updates with the signature choice before the
        /// account is created.
        /// </summary>
        private readonly JoinToCMDDataRepository _joinToCMDDataRepository = new JoinToCMDDataRepository();

        public ServiceActivationPageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;

            LayoutBuilderProperties();

            OnCheckBoxCheckedChanged = new Command(OnSignatureCheckedChanged);
            OnSwitchCheckedChanged = new Command(OnNewSignaturePinCheckedChanged);
            CancelButtonCommand = new Command(NavigateToHomePage);
            NextButtonCommand = new Command(Navigate);
        }

        private void OnSignatureCheckedChanged()
        {
            // The choice of a PIN of its own shows only while the signature is to be activated.
            ButtonIsEnabled = IsChecked;
            // Unchecking the signature also clears the separate-PIN switch and recomputes the
            // layout. Otherwise the signature PIN fields would stay shown for a signature that is
            // no longer requested.
            if (!IsChecked)
            {
                IsToggled = false;
                OnNewSignaturePinCheckedChanged();
            }
        }

        private void OnNewSignaturePinCheckedChanged()
        {
            IsNewPinForDigitalSignatureEnabled = IsChecked && IsToggled;
            // 3 stars when the signature PIN and its confirmation are shown, 1 star otherwise.
            SeventhRowSize = new GridLength(IsNewPinForDigitalSignatureEnabled ? 3 : 1, GridUnitType.Star);
        }

        /// <summary>
        /// Null when the PIN and its confirmation are a valid PIN, else the message for the citizen.
        /// </summary>
        private static string CheckPin(string pin, string confirmation, string name)
        {
            // Checks run in order: missing fields, then format, then match, so only the first
            // problem is reported. Null, empty or blank text in either field counts as missing.
            if (string.IsNullOrWhiteSpace(pin) || string.IsNullOrWhiteSpace(confirmation))
            {
                return "Os campos com * são de preenchimento obrigatório.";
            }
            // The PIN must be 4 to 8 ASCII digits: "123" and "123456789" fail, "12345678" passes.
            // The confirmation is not format-checked on its own; it only has to equal the PIN.
            if (!Regex.IsMatch(pin, "^[0-9]{4,8}$"))
            {
                return "O " + name + " deve ter entre 4 e 8 dígitos.";
            }
            // An exact, case-sensitive string comparison, so "1234" and " 1234" differ.
            if (pin != confirmation)
            {
                return "O " + name + " e a sua confirmação não coincidem.";
            }
            return null;
        }

        private async void Navigate()
        {
            // A tap while a request is running is ignored, so the account is not requested twice.
            if (IsBusy)
            {
                return;
            }

            // With no separate signature PIN, the authentication PIN is reused for the signature.
            string signaturePin = IsNewPinForDigitalSignatureEnabled ? DigitalSignaturePin : DigitalAuthenticationPin;
            string error = CheckPin(DigitalAuthenticationPin, ConfirmDigitalAuthenticationPin, "PIN de autenticação");
            // The signature PIN is checked only after the authentication PIN passes, and only when
            // it is separate.
            if (error == null && IsNewPinForDigitalSignatureEnabled)
            {
                error = CheckPin(DigitalSignaturePin, ConfirmDigitalSignaturePin, "PIN de assinatura");
            }
            if (error != null)
            {
                // Validation fails before IsBusy and the spinner are set, so returning here leaves
                // nothing to undo.
                await Page.DisplayAlert("Informação", error, "OK");
                return;
            }

            IsBusy = true;
            await Navigation.PushPopupAsync(new BusyPopUpPage());

            // The security-code page confirms the account by TAN, or by OTP when the signature is activated.
            var joinToCMDData = _joinToCMDDataRepository.Get();
            // With no stored record, the choice is not kept, but the account is still requested.
            if (joinToCMDData != null)
            {
                joinToCMDData.IsDigitalSignature = IsChecked;
                _joinToCMDDataRepository.Update(joinToCMDData);
            }

            // A signature PIN is sent only when the signature is to be activated; otherwise null.
            // ErrorAction keeps nothing, so a failed request gives a null response and ends in the
            // general message below.
            CreateCmdAccountResponse createCmdAccountResponse = await _joinToCMDBc.CreateCmdAccount(DigitalAuthenticationPin, IsChecked ? signaturePin : null, IsChecked, ErrorAction);
            // The spinner is closed before any alert or page push, so it never covers them.
            CloseSpinnerPopUp();

            switch (createCmdAccountResponse?.Code)
            {
                // Code "1" opens the security-code page. The Android and iOS checks are separate
                // ifs, and each matching one pushes its own page.
                case "1":
                    if (IsAndroid)
                    {
                        await Navigation.PushModalAsync(new ConfirmSecurityCodePage(ConfirmSecurityCodeType.CitizenCard));
                    }
                    if (IsIOS)
                    {
                        await Navigation.PushModalAsync(new ConfirmSecurityCodePageIOS(ConfirmSecurityCodeType.CitizenCard));
                    }
                    break;
                case "17":
                    await Page.DisplayAlert("Informação", "O número de telemóvel indicado já está associado a uma Chave Móvel Digital.", "OK");
                    break;
                case "34":
                    await Page.DisplayAlert("Informação", "O email indicado já está associado a uma Chave Móvel Digital.", "OK");
                    break;
                // Codes "5" and "9" send the citizen back to the home page after the alert. The
                // other codes leave them here to correct the data.
                case "5":
                case "9":
                    await Page.DisplayAlert("Informação", "Excedeu o número de tentativas, por favor volte ao início.", "OK");
                    NavigateToHomePage();
                    break;
                default:
                    await Page.DisplayAlert("Informação", "Não foi possível criar a sua Chave Móvel Digital, por favor tente novamente.", "OK");
                    break;
            }
            // Reached on every path after validation, including after the home-page navigation, so
            // a later tap can start a new attempt.
            IsBusy = false;
        }

        /// <summary>
        /// A failed request gives no answer, for which the general message is shown.
        /// </summary>
        private void ErrorAction(Result result)
        {
        }

        private void LayoutBuilderProperties()
        {
            BoxViewColor = "#E6E7E8";
            TextColor = "#000000";
            TitleColor = "#3c5dbc";
            BorderColor = "#3c5dbc";
            NextButtonTextColor = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            CancelButtonBackgroundColor = "#E6E7E8";
            RequiredFieldSymbolColor = "#E14A55";
            IsSubHeaderAvailable = true;
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "Registo Chave Móvel Digital";
            SubTitle = "ATIVAÇÃO DO SERVIÇO";
            RequiredFieldSymbol = "*";
            EnableDigitalAuthenticationLabel = "Autenticação com Chave Móvel Digital";
            DigitalAuthenticationPinField = "PIN de autenticação (4 a 8 dígitos)";
            ConfirmDigitalAuthenticationPinField = "Confirmar PIN de autenticação";
            EnableDigitalSignatureLabel = "Ativar a Assinatura Digital";
            Info = "Definir um PIN diferente para a Assinatura Digital";
            DigitalSignaturePinField = "PIN de assinatura (4 a 8 dígitos)";
            ConfirmDigitalSignaturePinField = "Confirmar PIN de assinatura";
            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "SAIR";
            // The next button starts disabled. OnSignatureCheckedChanged then sets it to follow
            // IsChecked.
            ButtonIsEnabled = false;
        }
    }
}

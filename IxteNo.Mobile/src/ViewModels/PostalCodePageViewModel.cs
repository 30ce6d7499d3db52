/*
 * The postal-code step of the creation of a Chave Móvel Digital, after the Citizen Card was read.
 * The citizen types the postal code of the card's address (four digits, then three); next is
 * enabled only when both parts are complete. The code is sent for validation and the identity
 * registry (IRN) is then asked whether it confirms the card's data. When both answer "200", the
 * card's reading result opens with the postal code; a rejected code opens the postal-code result
 * page, where it can be typed again.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteNo.Business.Management;
using IxteNo.Model.Enum;
using IxteNo.Model.NordaVanService.CheckIRNStateService;
using IxteNo.Model.NordaVanService.PostalCodeService;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using IxteNo.Model.Service;
using IxteNo.Mobile.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    public class PostalCodePageViewModel : BaseViewModel
    {
        #region Properties
        public GetValidatedocumentResponsePoolingResponse ValidateDocResponse { get; set; }

        private string _postalCode { get; set; }
        public string PostalCode
        {
            get { return _postalCode; }
            set
            {
                _postalCode = value;
                OnPropertyChanged(nameof(PostalCode));
            }
        }

        private string _suffix { get; set; }
        public string Suffix
        {
            get { return _suffix; }
            set
            {
                _suffix = value;
                OnPropertyChanged(nameof(Suffix));
            }
        }

        private string _subTitleInfo { get; set; }
        public string SubTitleInfo
        {
            get { return _subTitleInfo; }
            set
            {
                _subTitleInfo = value;
                OnPropertyChanged(nameof(SubTitleInfo));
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

        private bool _isButtonEnabled { get; set; }
        public bool IsButtonEnabled
        {
            get { return _isButtonEnabled; }
            set
            {
                _isButtonEnabled = value;
                OnPropertyChanged(nameof(IsButtonEnabled));
            }
        }

        public ICommand OnTextChangedCommand { get; }
        #endregion

        private readonly MobileApplicationBc _mobileApplicationBc = new MobileApplicationBc();
        private string _errorMessage;

        public PostalCodePageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;

            LayoutBuilderProperties();

            OnTextChangedCommand = new Command(OnTextChanged);
            CancelButtonCommand = new Command(NavigateToHomePage);
            NextButtonCommand = new Command(Navigate);
        }

        private void OnTextChanged()
        {
            IsButtonEnabled = PostalCode != null && Regex.IsMatch(PostalCode, "^[0-9]{4}$")
                           && Suffix != null && Regex.IsMatch(Suffix, "^[0-9]{3}$");
        }

        private async void Navigate()
        {
            if (IsBusy || !IsButtonEnabled)
            {
                return;
            }

            IsBusy = true;
            _errorMessage = null;
            await Navigation.PushPopupAsync(new BusyPopUpPage());

            MobileAPIRestResponse validatePostalCodeResponse = await _mobileApplicationBc.ValidatePostalCode(PostalCode, Suffix, ErrorAction);
            if (validatePostalCodeResponse?.CheckIRNResponseStatusResult == null)
            {
                CloseSpinnerPopUp();
                await Page.DisplayAlert("Informação", _errorMessage ?? "Não foi possível validar o código postal, por favor tente novamente.", "OK");
                IsBusy = false;
                return;
            }

            if (validatePostalCodeResponse.CheckIRNResponseStatusResult.Code == "200")
            {
                // The registry's answer may take a while: the client asks again until it has one.
                validatePostalCodeResponse = await _mobileApplicationBc.CheckIRNState("ValidatePostalCode", ErrorAction);
            }

            CloseSpinnerPopUp();
            if (validatePostalCodeResponse?.CheckIRNResponseStatusResult?.Code == "200")
            {
                var postalCode = new PostalCode { Region = PostalCode, Suffix = Suffix };
                await Navigation.PushModalAsync(new CitizenCardReadingSuccessPage(ValidateDocResponse, postalCode, ErrorType.Success));
            }
            else
            {
                await PostalCodeRejected(validatePostalCodeResponse?.CheckIRNResponseStatusResult?.Message);
            }
            IsBusy = false;
        }

        /// <summary>
        /// A postal code the registry did not accept: the result page shows it and lets the citizen type it again.
        /// </summary>
        protected virtual Task PostalCodeRejected(string message)
        {
            return Navigation.PushModalAsync(new PostalCodeSuccessPage(ValidateDocResponse));
        }

        /// <summary>
        /// A failed request: its message is shown when no answer came.
        /// </summary>
        private void ErrorAction(Result result)
        {
            _errorMessage = result?.Message;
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
            IsSubHeaderAvailable = true;
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "Registo Chave Móvel Digital";
            SubTitle = "CÓDIGO POSTAL";
            SubTitleInfo = "Morada do Cartão de Cidadão";
            InfoPart1 = "Indique o ";
            InfoPart2 = "código postal ";
            InfoPart3 = "da morada associada ao seu Cartão de Cidadão.";
            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "SAIR";
        }
    }
}

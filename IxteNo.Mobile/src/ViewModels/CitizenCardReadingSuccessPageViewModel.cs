/*
 * Drives the page shown after a citizen card validation attempt. It turns a validation response, a
 * postal code and an error type into bound texts, colours and button states, and decides where the
 * two buttons lead. The caller assigns ValidateDocResponse, PostalCode and ErrorType after
 * construction. The constructor only sets fixed layout values and wires the commands, and the
 * content is built when PageAppearingCommand runs. On success the next button copies the civil ID
 * number into the stored JoinToCMD record and opens the platform's facial recognition info page.
 * The cancel button's target depends on ErrorType, grouped the same way as the cancel titles that
 * PageAppearing chooses.
 */
using IxteNo.Data.Components.Repository;
using IxteNo.Mobile.Views;
using IxteNo.Mobile.Views.IOS;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using IxteNo.Model.Enum;
using IxteNo.Model.NordaVanService.PostalCodeService;

namespace IxteNo.Mobile.ViewModels
{
    public class CitizenCardReadingSuccessPageViewModel : BaseViewModel
    {

        #region Properties

        /// <summary>
        /// Must be assigned before the page appears and before either button is used: PageAppearing
        /// reads Status and Nic from it, and Navigate passes it on to the facial recognition page.
        /// </summary>
        public GetValidatedocumentResponsePoolingResponse ValidateDocResponse { get; set; }
        /// <summary>
        /// Read only on the success path, where Region and Suffix fill RegionCode and SuffixCode.
        /// </summary>
        public PostalCode PostalCode { get; set; }

        /// <summary>
        /// Selects the failure message and the cancel destination. PageAppearing rewrites it to
        /// NotSpecified when it matches no listed case, so CancelTaskAndNavigate then sends the
        /// user back to card reading instead of home.
        /// </summary>
        public ErrorType ErrorType { get; set; }

        /// <summary>
        /// Each bindable text below pairs a private auto-property used as backing store with a
        /// public property whose setter calls OnPropertyChanged, so a value assigned in
        /// PageAppearing is pushed to the bound view.
        /// </summary>
        private string _infoPart1 { get; set; }
        /// <summary>
        /// First of up to three pieces of the main message. On failure most error types set only
        /// this piece, while success and NotSpecified split the sentence across all three.
        /// </summary>
        public string InfoPart1
        {
            get
            {
                return _infoPart1;
            }
            set
            {

                _infoPart1 = value;
                OnPropertyChanged();
            }
        }


        private string _infoPart2 { get; set; }
        public string InfoPart2
        {
            get
            {
                return _infoPart2;
            }
            set
            {

                _infoPart2 = value;
                OnPropertyChanged();
            }
        }


        private string _infoPart3 { get; set; }
        public string InfoPart3
        {
            get
            {
                return _infoPart3;
            }
            set
            {

                _infoPart3 = value;
                OnPropertyChanged();
            }
        }

       

        private string _subInfoPart1 { get; set; }
        /// <summary>
        /// Holds the civil ID label on success and the advice about card edges and legibility on
        /// failure.
        /// </summary>
        public string SubInfoPart1
        {
            get
            {
                return _subInfoPart1;
            }
            set
            {

                _subInfoPart1 = value;
                OnPropertyChanged();
            }
        }

       


        private string _subInfoPart2 { get; set; }
        /// <summary>
        /// Holds the civil ID number on success when Nic is present, and is cleared to an empty
        /// string on failure.
        /// </summary>
        public string SubInfoPart2
        {
            get
            {
                return _subInfoPart2;
            }
            set
            {

                _subInfoPart2 = value;
                OnPropertyChanged();
            }
        }



        private string _postalCodeLabel { get; set; }
        public string PostalCodeLabel
        {
            get
            {
                return _postalCodeLabel;
            }
            set
            {

                _postalCodeLabel = value;
                OnPropertyChanged();
            }
        }


        private string _regionCode { get; set; }
        public string RegionCode
        {
            get
            {
                return _regionCode;
            }
            set
            {

                _regionCode = value;
                OnPropertyChanged();
            }
        }


        private string _suffixCode { get; set; }
        public string SuffixCode
        {
            get
            {
                return _suffixCode;
            }
            set
            {

                _suffixCode = value;
                OnPropertyChanged();
            }
        }



        private string _subTitleColor { get; set; }
        public string SubTitleColor
        {
            get
            {
                return _subTitleColor;
            }
            set
            {

                _subTitleColor = value;
                OnPropertyChanged();
            }
        }

        private string _infoBackgroundColor { get; set; }
        public string InfoBackgroundColor
        {
            get
            {
                return _infoBackgroundColor;
            }
            set
            {

                _infoBackgroundColor = value;
                OnPropertyChanged();
            }
        }


        /// <summary>
        /// Image name chosen per outcome: "checked" on success, "alert" on failure.
        /// </summary>
        private string _imageSource { get; set; }
        public string ImageSource
        {
            get
            {
                return _imageSource;
            }
            set
            {

                _imageSource = value;
                OnPropertyChanged();
            }
        }

        #endregion

        /// <summary>
        /// Instance owned by this view model; Navigate reads and updates the stored JoinToCMD
        /// record through it.
        /// </summary>
        private readonly JoinToCMDDataRepository _joinToCMDDataRepository = new JoinToCMDDataRepository();


        /// <summary>
        /// Only layout constants and commands are set here, because the response, postal code and
        /// error type are assigned after construction; all outcome-dependent content waits for
        /// PageAppearingCommand.
        /// </summary>
        public CitizenCardReadingSuccessPageViewModel(INavigation navigation)
        {
            Navigation = navigation;
            LayoutBuilderProperties();
            PageAppearingCommand = new Command(PageAppearing);
            CancelButtonCommand = new Command(CancelTaskAndNavigate);
            NextButtonCommand = new Command(Navigate);
        }

        /// <summary>
        /// Bound to the next button, which PageAppearing enables only when the validation
        /// succeeded.
        /// </summary>
        private async void Navigate()
        {
            // IsBusy stops a second tap from starting another modal push while the first is still
            // awaited.
            if (!IsBusy)
            {
                IsBusy = true;

                // The civil ID is written back only when the response carries one and a JoinToCMD
                // record already exists; otherwise nothing is stored, but navigation still
                // proceeds.
                if (ValidateDocResponse.Nic != null && _joinToCMDDataRepository.HasAny())
                {
                    var joinToCMDData = _joinToCMDDataRepository.Get();
                    joinToCMDData.Nic = ValidateDocResponse.Nic;
                    _joinToCMDDataRepository.Update(joinToCMDData);
                }
                // The platform checks are separate ifs rather than else-if; each opens its own
                // facial recognition info page with the same response.
                if (IsAndroid)
                {
                    await Navigation.PushModalAsync( new FacialRecognitionInfoPage(ValidateDocResponse));
                }
                if (IsIOS)
                {
                    await Navigation.PushModalAsync(new FacialRecognitionInfoPageIOS(ValidateDocResponse));
                }
                IsBusy = false;
            }
        }

        /// <summary>
        /// The first group is exactly the seven cases that PageAppearing titles SAIR, and they
        /// return home. The second group is exactly the eight VOLTAR cases, and they restart card
        /// reading on the current platform.
        /// </summary>
        private async void CancelTaskAndNavigate()
        {
            if (ErrorType == ErrorType.FailedToCreateCMD          || ErrorType == ErrorType.InvalidCardExpired        || ErrorType == ErrorType.InvalidBiometricData || 
                ErrorType == ErrorType.InvalidNiss                || ErrorType == ErrorType.FailedToConfirmIdCivilData|| ErrorType == ErrorType.FailedToValidateCMDNice ||
                ErrorType == ErrorType.FailedToValidateIdCivilData)
            {
                await Navigation.PushModalAsync(new HomePage());

            }
            else if (ErrorType == ErrorType.VICRequestError        || ErrorType == ErrorType.GeneralFailure        || ErrorType == ErrorType.CardReaderDisconnected|| 
                     ErrorType == ErrorType.CardReaderDisabled2    || ErrorType == ErrorType.InvalidCardBlocked    || ErrorType == ErrorType.FailedToObtainCardData ||
                     ErrorType == ErrorType.DifferentIdCivilData   || ErrorType == ErrorType.NotSpecified)
            {
                // If neither platform flag is set, no page is pushed.
                if (IsAndroid)
                {
                    await Navigation.PushModalAsync(new CitizenCardReadingInfoPage());
                }
                else if (IsIOS)
                {
                    await Navigation.PushModalAsync(new CitizenCardReadingInfoPageIOS());
                }
            }

            else
            {
                await Navigation.PushModalAsync(new HomePage());
            }
        }
        
        /// <summary>
        /// Builds the whole screen from ValidateDocResponse.Status. Success fills the ID and postal
        /// code, enables the next button and shows the IsVisible content. Failure disables the
        /// button, hides that content and picks a message by ErrorType.
        /// </summary>
        private void PageAppearing()
        {
            if (ValidateDocResponse.Status)
            {
                ImageSource = "checked";
                SubTitleColor = "#34A851";
                InfoBackgroundColor = "#E6E7E8";
                SubTitle = "VALIDAÇÃO CARTÃO DE CIDADÃO";
                InfoPart1 = "A validação do seu ";
                InfoPart2 = "Cartão de Cidadão ";
                InfoPart3 = "foi efetuada com sucesso!";
                SubInfoPart1 = "Nº ID Civil";
                // Without a Nic the ID label is still shown, but SubInfoPart2 and App.NIC keep
                // their previous values.
                if (ValidateDocResponse.Nic != null)
                {
                    SubInfoPart2 = ValidateDocResponse.Nic;
                    App.NIC = "";
                    App.NIC = ValidateDocResponse.Nic;
                }
                
                CancelButtonTitle = "SAIR";
                PostalCodeLabel = "Código Postal";
                // PostalCode must be set whenever the response succeeds, since it is dereferenced
                // here without a null check.
                RegionCode = PostalCode.Region;
                SuffixCode = PostalCode.Suffix;
                ButtonIsEnabled = true;
                IsVisible = true;
            }
            else
            {
                SubTitleColor = "#E14A55";
                ImageSource = "alert";
                ButtonIsEnabled = false;
                IsVisible = false;
                
                SubTitle = "LEITURA CARTÃO DE CIDADÃO";
                SubInfoPart1 = "Certifique-se que as arestas do cartão estão visíveis e que os dados estão legíveis, sem brilhos nem manchas.";
                SubInfoPart2 = string.Empty;

                // The switch compares the enum's integer values. Each case sets one message and a
                // cancel title that matches the group CancelTaskAndNavigate uses for that error,
                // e.g. InvalidCardExpired gets SAIR and returns home.
                switch ((int)ErrorType)
                {
                    case (int)ErrorType.VICRequestError:
                        InfoPart1 = "Houve um erro no pedido, verifique a sua ligação à internet.";
                        CancelButtonTitle = "VOLTAR";
                        break;
                    case (int)ErrorType.CardReaderDisconnected:
                        InfoPart1 = "O processo está a demorar mais tempo que o habitual, verifique a sua ligação à internet ou tente novamente mais tarde.";
                        CancelButtonTitle = "VOLTAR";
                        break;
                    case (int)ErrorType.CardReaderDisabled2:
                        InfoPart1 = "A validação do seu cartão de cidadão está a demorar mais tempo que o habitual, verifique a sua ligação à internet ou tente novamente mais tarde.";
                        CancelButtonTitle = "VOLTAR";
                        break;
                    case (int)ErrorType.FailedToCreateCMD:
                        InfoPart1 = "Não tem permissões para criar CMD com Biometria.";
                        CancelButtonTitle = "SAIR";
                        break;
                    case (int)ErrorType.InvalidCardExpired:
                        InfoPart1 = "O cartão de cidadão parece estar expirado.";
                        CancelButtonTitle = "SAIR";
                        break;
                    case (int)ErrorType.InvalidCardBlocked:
                        InfoPart1 = "O cartão de cidadão parece ser inválido.";
                        CancelButtonTitle = "VOLTAR";
                        break;
                    case (int)ErrorType.InvalidBiometricData:
                        InfoPart1 = "Excedeu o tempo limite para realizar este processo, por favor volte ao início.";
                        CancelButtonTitle = "SAIR";
                        break;
                    case (int)ErrorType.InvalidNiss:        
                        InfoPart1 = "Excedeu o número de tentativas para realizar a validação de documento, por favor volte ao início.";
                        CancelButtonTitle = "SAIR";
                        break;
                    case (int)ErrorType.FailedToObtainCardData:
                        InfoPart1 = "Algo correu mal, por favor tente mais tarde ou contacte o suporte.";
                        CancelButtonTitle = "VOLTAR";
                        break;
                    case (int)ErrorType.GeneralFailure:
                        InfoPart1 = "Ocorreu um erro inesperado, por favor tente mais tarde ou contacte o suporte.";
                        CancelButtonTitle = "VOLTAR";
                        break;
                    case (int)ErrorType.FailedToConfirmIdCivilData:
                        InfoPart1 = "Não foi possível confirmar centralmente os dados do seu cartão.";
                        CancelButtonTitle = "SAIR";
                        break;
                    case (int)ErrorType.FailedToValidateCMDNice:
                        InfoPart1 = "Não é possível criar conta CMD para o seu cartão de cidadão pela App.";
                        CancelButtonTitle = "SAIR";
                        break;
                    case (int)ErrorType.FailedToValidateIdCivilData:
                        InfoPart1 = "Ocorreu um erro na validação central dos dados do seu cartão.";
                        CancelButtonTitle = "SAIR";
                        break;
                    case (int)ErrorType.DifferentIdCivilData:
                        InfoPart1 = "Os dados do seu cartão de cidadão não parecem corresponder aos dados registados centralmente.";
                        CancelButtonTitle = "VOLTAR";
                        break;
                    // NotSpecified splits its message across all three parts, the same way the
                    // success text does.
                    case (int)ErrorType.NotSpecified:
                        InfoPart1 = "A leitura do seu ";
                        InfoPart2 = "Cartão de Cidadão ";
                        InfoPart3 = "não foi devidamente efetuada.";
                        CancelButtonTitle = "VOLTAR";
                        break;
                    // Any unlisted value gets the generic message, and ErrorType is rewritten to
                    // NotSpecified, so the cancel button then leads back to card reading rather
                    // than home.
                    default:
                        InfoPart1 = "A leitura do seu ";
                        InfoPart2 = "Cartão de Cidadão ";
                        InfoPart3 = "não foi devidamente efetuada.";
                        CancelButtonTitle = "VOLTAR";
                        ErrorType = ErrorType.NotSpecified;
                        break;
                }            
            }          
        }

        /// <summary>
        /// Sets outcome-independent header, colour and title values on BaseViewModel; called once
        /// from the constructor.
        /// </summary>
        private void LayoutBuilderProperties()
        {
            HeaderTitleColor = "#FFFFFF";
            BoxViewColor = "#E6E7E8";
            TextColor = "#000000";
            TitleColor = "#3c5dbc";
            TextColorSecondOption = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "Registo Chave Móvel Digital";
            NextButtonTitle = "SEGUINTE";
        }
    }
}

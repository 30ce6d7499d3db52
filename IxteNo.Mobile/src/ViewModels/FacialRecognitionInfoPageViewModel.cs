/*
 * The facial-recognition step of the creation of a Chave Móvel Digital. Next starts the liveness
 * check of the biometric SDK (initialised on the card-reading step) with the credentials the
 * registry gave; the platform answers on the "Liveness Result" message with the liveness id of a
 * live face, or null. A live face is kept in the NordaVan record, confirmed by the registry
 * (LivenessValidation) and compared with the Citizen Card's photo (SelfieCompare); the result
 * page then tells whether the face was recognised. Cancel leaves for the home page.
 */
using System.Threading.Tasks;
using IxteNo.Business.Management;
using IxteNo.Data.Components.Repository;
using IxteNo.Model.Enum;
using IxteNo.Model.NordaVanService.LivenessValidationService;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using IxteNo.Model.Service;
using IxteNo.Mobile.Interfaces;
using IxteNo.Mobile.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    public class FacialRecognitionInfoPageViewModel : BaseViewModel
    {
        #region Properties
        private static int _lastFrameId = 1000;

        public ValidateDocumentResponse ValidateDocResponse { get; set; }

        /// <summary>
        /// The id of the page's hidden frame, where the platform shows the camera during the check.
        /// </summary>
        public int FrameId { get; } = ++_lastFrameId;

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

        private string _imageSource { get; set; }
        public string ImageSource
        {
            get { return _imageSource; }
            set
            {
                _imageSource = value;
                OnPropertyChanged(nameof(ImageSource));
            }
        }
        #endregion

        private readonly NordaVanBc _nordaVanBc = new NordaVanBc();
        private readonly NordaVanRepository _nordaVanRepository = new NordaVanRepository();
        private readonly INordavan nordavanService;

        public FacialRecognitionInfoPageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;
            nordavanService = DependencyService.Get<INordavan>();

            LayoutBuilderProperties();

            CancelButtonCommand = new Command(NavigateToHomePage);
            NextButtonCommand = new Command(StartLivenessDetection);
        }

        private async void StartLivenessDetection()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            await Navigation.PushPopupAsync(new BusyPopUpPage());

            var nordaVan = _nordaVanRepository.Get();
            if (nordaVan == null)
            {
                CloseSpinnerPopUp();
                await Page.DisplayAlert("Informação", "Algo correu mal, por favor tente mais tarde ou contacte o suporte.", "OK");
                IsBusy = false;
                return;
            }

            MessagingCenter.Subscribe<object, string>(this, "Liveness Result", (sender, livenessId) =>
            {
                MessagingCenter.Unsubscribe<object, string>(this, "Liveness Result");
                ValidateLiveness(livenessId);
            });

            nordavanService.StartLivenessDetection(nordaVan.NordavanAuthPublicKey, nordaVan.NordavanAuthLivenessToken, FrameId);
        }

        private async void ValidateLiveness(string livenessId)
        {
            bool isRecognised = false;
            ErrorType errorType = ErrorType.InvalidBiometricData;

            if (livenessId != null)
            {
                var nordaVan = _nordaVanRepository.Get();
                nordaVan.LivenessId = livenessId;
                _nordaVanRepository.Update(nordaVan);

                var livenessValidationRequest = new LivenessValidationRequest
                {
                    UserId = nordaVan.UserId,
                    ProcessId = nordaVan.ProcessId,
                    NordaVan = nordaVan.NordaVan,
                    LivenessId = livenessId
                };
                var livenessValidation = await Task.Run(() => _nordaVanBc.LivenessValidation(livenessValidationRequest, ErrorAction));

                if (livenessValidation != null && livenessValidation.Status)
                {
                    var selfieCompare = await _nordaVanBc.SelfieCompare(EnumSelfieCompareType.CC, ErrorAction);
                    isRecognised = selfieCompare != null && selfieCompare.Status;
                    errorType = isRecognised ? ErrorType.Success : ErrorType.FailedSelfieCompareCC;
                }
            }

            CloseSpinnerPopUp();
            IsBusy = false;
            await Navigation.PushModalAsync(new FacialRecognitionSuccessPage(isRecognised, errorType, EnumSelfieCompareType.CC));
        }

        /// <summary>
        /// A failed request gives no answer, which the result page shows as a face not recognised.
        /// </summary>
        private void ErrorAction(Result result)
        {
        }

        private void LayoutBuilderProperties()
        {
            BoxViewColor = "#E6E7E8";
            TextColor = "#000000";
            TitleColor = "#3c5dbc";
            NextButtonTextColor = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            CancelButtonBackgroundColor = "#E6E7E8";
            IsSubHeaderAvailable = true;
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "Registo Chave Móvel Digital";
            SubTitle = "RECONHECIMENTO FACIAL";
            Info = "Vamos confirmar que é o titular do Cartão de Cidadão. Coloque o seu rosto no enquadramento, num local bem iluminado, e siga as instruções.";
            ImageSource = "facialRecognition";
            NextButtonTitle = "INICIAR";
            CancelButtonTitle = "SAIR";
            ButtonIsEnabled = true;
        }
    }
}

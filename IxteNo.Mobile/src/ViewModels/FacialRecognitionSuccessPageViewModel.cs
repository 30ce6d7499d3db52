/*
 * The result of the facial recognition. A recognised face goes on to the account's data: the
 * registry is asked whether the citizen (App.NIC, read from the card) already has a Chave Móvel
 * Digital; if so the citizen is asked whether to replace it, else the contacts step opens. A face
 * that was not recognised can try again; cancel leaves for the home page.
 */
using IxteNo.Business.Management;
using IxteNo.Model.Enum;
using IxteNo.Model.Service;
using IxteNo.Mobile.Views;
using IxteNo.Mobile.Views.IOS;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// The result flags are plain properties without change notice; the texts are built from them
    /// each time the page appears, and the same next button either retries or goes on.
    /// </summary>
    public class FacialRecognitionSuccessPageViewModel : BaseViewModel
    {
        #region Properties
        public bool IsFacialRecognitionCompletedSuccessfully { get; set; }
        public ErrorType ErrorType { get; set; }
        public EnumSelfieCompareType EnumSelfieCompareType { get; set; }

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
        #endregion

        private readonly NordaVanBc _nordaVanBc = new NordaVanBc();

        public FacialRecognitionSuccessPageViewModel(INavigation navigation)
        {
            Navigation = navigation;

            LayoutBuilderProperties();

            PageAppearingCommand = new Command(PageAppearing);
            CancelButtonCommand = new Command(NavigateToHomePage);
            NextButtonCommand = new Command(Navigate);
        }

        /// <summary>
        /// Success fills all three text parts; a known failure puts its whole sentence in the first
        /// part and clears the others; other error types use the three-part text.
        /// </summary>
        private void PageAppearing()
        {
            if (IsFacialRecognitionCompletedSuccessfully)
            {
                ImageSource = "checked";
                InfoPart1 = "O seu ";
                InfoPart2 = "reconhecimento facial ";
                InfoPart3 = "foi efetuado com sucesso!";
                NextButtonTitle = "SEGUINTE";
                return;
            }

            ImageSource = "alert";
            InfoPart2 = string.Empty;
            InfoPart3 = string.Empty;
            NextButtonTitle = "TENTAR NOVAMENTE";
            // E.g. ErrorType.FailedSelfieCompareCC shows only the photo mismatch sentence.
            switch (ErrorType)
            {
                case ErrorType.FailedSelfieCompareCC:
                    InfoPart1 = "A sua imagem não corresponde à fotografia do seu Cartão de Cidadão.";
                    break;
                case ErrorType.InvalidBiometricData:
                    InfoPart1 = "Não foi possível confirmar que se encontra presente. Coloque o rosto no enquadramento, num local bem iluminado, e tente novamente.";
                    break;
                default:
                    InfoPart1 = "O seu ";
                    InfoPart2 = "reconhecimento facial ";
                    InfoPart3 = "não foi devidamente efetuado.";
                    break;
            }
        }

        private async void Navigate()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            // Not recognised: a new info page for the device's platform is pushed to try again.
            if (!IsFacialRecognitionCompletedSuccessfully)
            {
                // IsAndroid and IsIOS are checked separately; if neither holds, no page opens and
                // only IsBusy is cleared.
                if (IsAndroid)
                {
                    await Navigation.PushModalAsync(new FacialRecognitionInfoPage());
                }
                if (IsIOS)
                {
                    await Navigation.PushModalAsync(new FacialRecognitionInfoPageIOS());
                }
                IsBusy = false;
                return;
            }

            // A null answer is treated as a failed request and shown as a generic alert.
            var checkCmdStatusResponse = await _nordaVanBc.CheckCmdStatus(App.NIC, false, ErrorAction);
            if (checkCmdStatusResponse == null)
            {
                await Application.Current.MainPage.DisplayAlert("Informação", "Algo correu mal, por favor tente mais tarde ou contacte o suporte.", "OK");
            }
            else if (checkCmdStatusResponse.Code == "409")
            {
                // The citizen already has an account: they are asked whether it is to be replaced.
                bool signature = checkCmdStatusResponse.Message == "CMD_WITH_SIGNATURE_ALREADY_EXISTS";
                // The page receives whether the existing account has a signature, taken from the
                // message text.
                if (IsAndroid)
                {
                    await Navigation.PushModalAsync(new AlreadyExistingCMDPage(signature));
                }
                if (IsIOS)
                {
                    await Navigation.PushModalAsync(new AlreadyExistingCMDPageIOS(signature));
                }
            }
            else
            {
                // Any answer other than "409", whatever its code, opens the data page.
                if (IsAndroid)
                {
                    await Navigation.PushModalAsync(new CreateDataLogPage());
                }
                if (IsIOS)
                {
                    await Navigation.PushModalAsync(new CreateDataLogPageIOS());
                }
            }
            // IsBusy is cleared only after the next page is pushed, so taps during the request are
            // ignored.
            IsBusy = false;
        }

        /// <summary>
        /// A failed request gives no answer, for which the alert above is shown.
        /// </summary>
        private void ErrorAction(Result result)
        {
        }

        /// <summary>
        /// The next button's title is left to PageAppearing, which picks it from the result.
        /// </summary>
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
            CancelButtonTitle = "SAIR";
            ButtonIsEnabled = true;
        }
    }
}

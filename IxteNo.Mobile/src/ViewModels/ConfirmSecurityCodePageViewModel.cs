/*
 * Runs the security code confirmation step for three flows chosen by ConfirmSecurityCodeType:
 * biometric ID registration, citizen card account activation and document digital signing. The
 * code is typed by the user or written into SecurityCode by SMS and push notification handlers.
 * The next button shows a busy popup, and ValidateSecurityCodeByType sends the code to the
 * business component for the current flow, maps the returned code to an alert or a next page, and
 * closes the popup. In the signing flow a validated OTP yields a signature that the platform
 * IDigitalSignature service applies to the document, which is then saved and opened or shared.
 * PageAppearing sets the texts per flow, so ConfirmSecurityCodeType and, for signing, the settings
 * and ExternalSignature must be set before the page appears.
 */
using System;
using System.Threading.Tasks;
using IxteNo.Business.Management;
using IxteNo.Data.Components.Repository;
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.Views;
using IxteNo.Mobile.Views.IOS;
using IxteNo.Model.DigitalSignatureDocuments;
using IxteNo.Model.Enum;
using IxteNo.Model.JoinToCMDService;
using Rg.Plugins.Popup.Extensions;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using IxteNo.Common.Interfaces;
using IxteNo.Mobile.Helpers;
using IxteNo.Model.Service;

namespace IxteNo.Mobile.ViewModels
{
    public class ConfirmSecurityCodePageViewModel : BaseViewModel
    {
      
        #region Properties
        /// <summary>
        /// Platform implementations resolved through DependencyService in the constructor; only the
        /// signing flow uses them, to sign, save and open the PDF.
        /// </summary>
        private readonly IDigitalSignature DigitalSignature;
        private readonly IFileService FileService;

        /// <summary>
        /// Selects the flow for texts, validation and cancel behaviour; the members handled here
        /// are BiometricId, CitizenCard and DigitalSignature.
        /// </summary>
        public ConfirmSecurityCodeType ConfirmSecurityCodeType { get; set; }

        /// <summary>
        /// Needed only for DigitalSignature: ProcessId is sent with the OTP, and FileInfo.FileName
        /// names the saved file.
        /// </summary>
        public DigitalSignatureDocumentsSettings DigitalSignatureDocumentsSettings { get; set; }
        /// <summary>
        /// Receives the OTP validation's signature as FirstDigest and is then passed whole to
        /// SignDocument.
        /// </summary>
        public ExternalSignature ExternalSignature { get; set; }

        private string _info { get; set; }
        public string Info
        {
            get
            {
                return _info;
            }
            set
            {
                _info = value;
                OnPropertyChanged();
            }
        }
       
        private string _subTitle2 { get; set; }
        public string SubTitle2
        {
            get
            {
                return _subTitle2;
            }
            set
            {
                _subTitle2 = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Bound to the entry; the SMS and push handlers overwrite whatever the user typed.
        /// </summary>
        private string _securityCode { get; set; }
        public string SecurityCode
        {
            get
            {
                return _securityCode;
            }
            set
            {
                _securityCode = value;
                OnPropertyChanged();
            }
        }


        /// <summary>
        /// Set to true only in the DigitalSignature flow.
        /// </summary>
        private bool _isFourNumberOfStepsVisible { get; set; }
        public bool IsFourNumberOfStepsVisible
        {
            get
            {
                return _isFourNumberOfStepsVisible;
            }
            set
            {
                _isFourNumberOfStepsVisible = value;
                OnPropertyChanged();
            }
        }
        #endregion


        /// <summary>
        /// Holds the JoinToCMD record whose IsDigitalSignature flag chooses OTP or TAN validation
        /// in the citizen card flow.
        /// </summary>
        private readonly JoinToCMDDataRepository _joinToCMDDataRepository = new JoinToCMDDataRepository();

        /// <summary>
        /// Each flow calls its own component: NordaVanBc for biometric ID, JoinToCMDBc for citizen
        /// card, and DigitalSignatureDocumentBc for signing.
        /// </summary>
        private readonly NordaVanBc _nordaVanBc = new NordaVanBc();
        private readonly JoinToCMDBc _joinToCMDBc = new JoinToCMDBc();
        private readonly DigitalSignatureDocumentBc _digitalSignatureDocumentBc = new DigitalSignatureDocumentBc();
        private readonly MiscellaneousBc _miscellaneousBc = new MiscellaneousBc();

        /// <summary>
        /// Page is assigned before LayoutBuilderProperties because that method hides the navigation
        /// bar on it. The SMS and push subscriptions are made here, so a code can arrive before the
        /// page appears.
        /// </summary>
        public ConfirmSecurityCodePageViewModel(Page page, INavigation navigation)
        {
            Navigation = navigation;
            Page = page;

            DigitalSignature = DependencyService.Get<IDigitalSignature>();
            FileService = DependencyService.Get<IFileService>();

            LayoutBuilderProperties();

            PageAppearingCommand = new Command(PageAppearing);

            ListenToSmsRetriever();
            ListenToPushNotificationRetriever();

            HamburgerMenuCommand = new Command(OpenHamburguerMenu);
            CancelButtonCommand = new Command(CancelTaskAndNavigate);
            NextButtonCommand = new Command(Navigate);
        }

        /// <summary>
        /// Fills SecurityCode when an Events.RetrieveSmsSuccessfull message carrying a string
        /// arrives; the user still has to press the next button to validate it.
        /// </summary>
        private void ListenToSmsRetriever()
        {
            Utilities.Subscribe<String>(this, Events.RetrieveSmsSuccessfull, code =>
            {
                SecurityCode = code;
            });
        }

        /// <summary>
        /// Same as the SMS handler, but listens for Events.RetrievePushNotificationSuccessfull.
        /// </summary>
        private void ListenToPushNotificationRetriever()
        {
            Utilities.Subscribe<String>(this, Events.RetrievePushNotificationSuccessfull, code =>
            {
                SecurityCode = code;
            });
        }

        /// <summary>
        /// The outcomes below close the busy popup that Navigate opened, some before and some after
        /// awaiting their alert. IsBusy is reset by Navigate once this returns.
        /// </summary>
        private async Task ValidateSecurityCodeByType(ConfirmSecurityCodeType confirmSecurityCodeType)
        {
            // A null, empty or whitespace code stops here with a prompt to fill in all fields, and
            // nothing is sent.
            if (string.IsNullOrWhiteSpace(SecurityCode))
            {
                CloseSpinnerPopUp();
                Page.DisplayAlert("Informação", "Para continuar necessita de preencher todos os campos.", "OK");
                return;
            }

            if (ConfirmSecurityCodeType == ConfirmSecurityCodeType.BiometricId)
            {
                // GeneralErrorAction is passed as the error callback, so a service error can show
                // its own message in addition to the alerts below.
                var validateTanCode = await _nordaVanBc.ValidateTanCode(SecurityCode, GeneralErrorAction);

                if (validateTanCode == null)
                {
                    CloseSpinnerPopUp();
                    Page.DisplayAlert("Informação", "Não foi possível confirmar o código de segurança.", "OK");
                    return;
                }

                // Specific codes are checked before Status. Codes 104 and 707 both send the user
                // home, but only the 707 branch awaits its alert, so that navigation waits until
                // the alert is dismissed.
                if (validateTanCode.Code != null && validateTanCode.Code == "104")
                {
                    CloseSpinnerPopUp();
                    Page.DisplayAlert("Informação", "Excedeu o tempo limite para realizar este processo, por favor volte ao início.", "OK");
                    await Navigation.PushModalAsync(new HomePage());
                    return;
                }

                if (validateTanCode.Code != null && validateTanCode.Code == "707")
                {
                    CloseSpinnerPopUp();
                    await Page.DisplayAlert("Informação", "Excedeu o número de tentativas para introduzir o código de segurança correto, por favor volte ao início.", "OK");
                    await Navigation.PushModalAsync(new HomePage());
                    return;
                }

                if (validateTanCode.Status)
                {
                    CloseSpinnerPopUp();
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
                    CloseSpinnerPopUp();
                    // Only Message TAN_VALIDATION_FAILED together with code 708 is reported as a
                    // wrong code. Any other failure gets the generic alert, and in both cases the
                    // user stays on the page to retry.
                    if (validateTanCode.Message == "TAN_VALIDATION_FAILED" && validateTanCode.Code == "708")
                    {
                        Page.DisplayAlert("Informação", "O código de segurança introduzido não está correto.", "OK");
                    }
                    else
                    {
                        Page.DisplayAlert("Informação", "Não foi possível confirmar o código de segurança.", "OK");
                    }
                }

                
            }
            else if (ConfirmSecurityCodeType == ConfirmSecurityCodeType.CitizenCard)
            {
                // The citizen card flow requires a stored JoinToCMD record; its IsDigitalSignature
                // flag decides whether the code is checked as an OTP or as a TAN.
                if (_joinToCMDDataRepository.HasAny())
                {
                    CreateCmdAccountResponse validateSecurityCode;

                    if (_joinToCMDDataRepository.Get().IsDigitalSignature)
                    {
                        validateSecurityCode = await _joinToCMDBc.ValidateOtp(SecurityCode, GeneralErrorAction);
                    }
                    else
                    {
                        validateSecurityCode = await _joinToCMDBc.ValidateTan(SecurityCode, GeneralErrorAction);
                    }

                    if (validateSecurityCode == null)
                    {
                        CloseSpinnerPopUp();
                        Page.DisplayAlert("Informação", "Não foi possível confirmar o código de segurança.", "OK");
                        return;
                    }

					// Code 1 opens the activation success page with true; 8 is a wrong code, 9 or
					// 5 is too many attempts, and anything else gets the generic alert. Except for
					// code 1 the user stays on this page, and the alert is awaited before the
					// popup closes.
					if (validateSecurityCode.Code == "1")
					{
						CloseSpinnerPopUp();
						bool isAccountCompletedSuccessfully = true;
						await Navigation.PushModalAsync(new ActivateCMDSuccessPage(isAccountCompletedSuccessfully));
					}
					else if (validateSecurityCode.Code == "8" || validateSecurityCode.Code == "8")
					{
						await Page.DisplayAlert("Informação", "O código de segurança introduzido não está correto.", "OK");
						CloseSpinnerPopUp();
					}
					else if (validateSecurityCode.Code == "9" || validateSecurityCode.Code == "5")
					{
						await Page.DisplayAlert("Informação", "Excedeu o número de tentativas para introduzir o código de segurança correto, por favor volte ao início.", "OK");
						CloseSpinnerPopUp();
					}
					else if (validateSecurityCode.Code == "2")
					{
						await Page.DisplayAlert("Informação", "Algo correu mal, por favor volte a tentar.", "OK");
						CloseSpinnerPopUp();
					}
					else
					{
						await Page.DisplayAlert("Informação", "Algo correu mal, por favor volte a tentar.", "OK");
						CloseSpinnerPopUp();
					}
				}
			}
            else if (ConfirmSecurityCodeType == ConfirmSecurityCodeType.DigitalSignature)
            {
                // The OTP is checked against the signing process identified by ProcessId.
                var validateOtpResponse = await _digitalSignatureDocumentBc.ValidateOtp(SecurityCode, DigitalSignatureDocumentsSettings.ProcessId);

                if (validateOtpResponse == null)
                {
                    CloseSpinnerPopUp();
                    await Page.DisplayAlert("Informação", "Não foi possível efetuar a assinatura digital do documento.", "OK");
                    IsBusy = false;
                    return;
                }

                // Code 802 is a wrong code and the user may retry. Any code other than 200 aborts
                // signing with the same failure alert as a null response.
                if (validateOtpResponse.Status.Code == "802")
                {
                    CloseSpinnerPopUp();
                    await Page.DisplayAlert("Informação", "O código de segurança introduzido não está correto.", "OK");
                    IsBusy = false;
                    return;
                }

                if (validateOtpResponse.Status.Code != "200")
                {
                    CloseSpinnerPopUp();
                    await Page.DisplayAlert("Informação", "Não foi possível efetuar a assinatura digital do documento.", "OK");
                    IsBusy = false;
                    return;
                }

                // The signature returned with the validated OTP becomes FirstDigest, and
                // SignDocument uses the whole ExternalSignature to produce the signed document. A
                // null result ends the flow with the failure alert.
                ExternalSignature.FirstDigest = validateOtpResponse.Signature;

                var signedDocumentResult = DigitalSignature.SignDocument(ExternalSignature);

                if (signedDocumentResult == null)
                {
                    CloseSpinnerPopUp();
                    await Page.DisplayAlert("Informação", "Não foi possível efetuar a assinatura digital do documento.", "OK");
                    IsBusy = false;
                    return;
                }

                // On Android the flow marker is set and Registration is pushed before the file is
                // saved and handed to an external PDF viewer; the spinner closes only after that
                // attempt.
                if (IsAndroid)
                {
                    NavigationControl.SetCurrentFlow(NavigationFlow.TemporaryAccessDigitalDocuments);
                    await Navigation.PushModalAsync(new Registration());

                    // The file is saved under the original name plus _Signed.pdf, e.g. report
                    // becomes report_Signed.pdf, and the returned value is passed to OpenPdf as
                    // the file location.
                    var uri = FileService.SaveFile(signedDocumentResult, DigitalSignatureDocumentsSettings.FileInfo.FileName + "_Signed.pdf");

                    if (!FileService.OpenPdf(DigitalSignatureDocumentsSettings.FileInfo.FileName + "_Signed.pdf", uri, "Abrir Documento", "temp"))
                    {
                        await Page.DisplayAlert("Informação", "Não foi possível abrir o documento assinado na sua aplicação de visualização de PDF. Pode consultar o documento na localização de transferências.", "OK");
                    }

                    CloseSpinnerPopUp();
                }
                else
                {
                    // On other platforms the signed bytes are saved and wrapped in a FileInfo that
                    // keeps the unsuffixed original name together with the saved path.
                    // WebViewForSharePDFPage receives it within the DocumentsDigitalSignatures
                    // flow.
                    var filePath = FileService.SaveFile(signedDocumentResult, DigitalSignatureDocumentsSettings.FileInfo.FileName + "_Signed.pdf");

                    var signedFileInfo = new Model.DigitalSignatureDocuments.FileInfo
                    {
                        File = signedDocumentResult,
                        FileName = DigitalSignatureDocumentsSettings.FileInfo.FileName,
                        FilePath = filePath
                    };

                    CloseSpinnerPopUp();
                    NavigationControl.PushModalAsync(Navigation, new WebViewForSharePDFPage(signedFileInfo), NavigationFlow.DocumentsDigitalSignatures);
                }
            }
        }

        /// <summary>
        /// Bound to the next button; IsBusy blocks repeated taps while the busy popup is shown and
        /// the validation is awaited.
        /// </summary>
        private async void Navigate()
        {
            if (!IsBusy)
            {
                IsBusy = true;
                await Navigation.PushPopupAsync(new BusyPopUpPage());

                await ValidateSecurityCodeByType(ConfirmSecurityCodeType);
                IsBusy = false;
            }
        }

        /// <summary>
        /// The signing flow pops back within its DocumentsDigitalSignatures navigation flow; every
        /// other type goes to the home page.
        /// </summary>
        private void CancelTaskAndNavigate()
        {
            switch (ConfirmSecurityCodeType)
            {
                case ConfirmSecurityCodeType.DigitalSignature:
                    NavigationControl.PopModalAsync(Navigation, NavigationFlow.DocumentsDigitalSignatures);
                    break;
                default:
                    NavigateToHomePage();
                    break;
            }         
        }

        /// <summary>
        /// Requires the page's grandparent to be a MasterDetailPage; setting IsPresented opens its
        /// side menu.
        /// </summary>
        private void OpenHamburguerMenu()
        {
            var mainPage = Page.Parent.Parent as MasterDetailPage;

            mainPage.IsPresented =  true;
        }

        /// <summary>
        /// Error callback passed to the biometric and citizen card business calls; it shows the
        /// Result's message, then closes the busy popup.
        /// </summary>
        private async void GeneralErrorAction(Result message)
        {
            await Page.DisplayAlert("Informação", message.Message, "OK");
            CloseSpinnerPopUp();
        }

        /// <summary>
        /// Closes any busy popup still open when the user returns to this page, then sets texts and
        /// visibility for the current flow. Only DigitalSignature turns on the hamburger menu and
        /// the four-step indicator and uses the back and confirm button titles.
        /// </summary>
        private void PageAppearing()
        {
            CloseSpinnerPopUp();

            if (ConfirmSecurityCodeType == ConfirmSecurityCodeType.BiometricId)
            {
                HeaderTitle = "CHAVE MÓVEL DIGITAL";
                Title = "Registo Chave Móvel Digital";
                SubTitle = "NÚMERO DE TELEMÓVEL";
                SubTitle2 = "CÓDIGO DE SEGURANÇA";

                Info = "Introduza o código de segurança que recebeu no seu telemóvel.";

                IsVisible = false;
                IsFourNumberOfStepsVisible = false;

                CancelButtonTitle = "SAIR";
                NextButtonTitle = "SEGUINTE";
            }
            else if (ConfirmSecurityCodeType == ConfirmSecurityCodeType.CitizenCard)
            {
                HeaderTitle = "CHAVE MÓVEL DIGITAL";
                Title = "Registo Chave Móvel Digital";
                SubTitle = "CÓDIGO DE SEGURANÇA";
                SubTitle2 = string.Empty;

                Info = "Introduza o código de segurança que recebeu no seu telemóvel.";

                IsVisible = true;
                IsFourNumberOfStepsVisible = false;

                CancelButtonTitle = "SAIR";
                NextButtonTitle = "SEGUINTE";
            }
            else if (ConfirmSecurityCodeType == ConfirmSecurityCodeType.DigitalSignature)
            {
                NavigationPage.SetHasNavigationBar(Page, false);
                HasHamburgerMenu = true;

                HeaderTitle = "Assinatura Digital";
                Title = "Assinatura Digital";
                SubTitle = "CONFIRMAÇÃO DE ASSINATURA";
                SubTitle2 = string.Empty;

                Info = "Introduza o código de segurança que recebeu no seu telemóvel.";

                IsVisible = true;
                IsFourNumberOfStepsVisible = true;

                CancelButtonTitle = "VOLTAR";
                NextButtonTitle = "CONFIRMAR";
            }
        }

        /// <summary>
        /// Flow-independent styling applied once from the constructor; Page must already be
        /// assigned for SetHasNavigationBar.
        /// </summary>
        private void LayoutBuilderProperties()
        {
            NavigationPage.SetHasNavigationBar(Page, false);
            BackgroundColorSecondOption = "#FFFFFF";           
            BoxViewColor = "#E6E7E8";
            TextColor = "#000000";
            TitleColor = "#3c5dbc";
            TextColorSecondOption = "#FFFFFF";
            NextButtonTextColor = "#FFFFFF";
            BorderColor = "#3c5dbc";
            IsSubHeaderAvailable = true;
        }

    }
}

/*
 * The last step before the security code: the user gives the mobile number and the signature PIN.
 * The next button asks the signature service for the signer's certificate, prepares the PDF for the
 * signature (the signature field and the hash to sign), and sends the hash to be signed; the
 * service answers with the signing process and sends the security code by SMS, which the security
 * code page then confirms.
 */
using System.Collections.Generic;
using IxteNo.Business.Management;
using IxteNo.Common.Interfaces;
using IxteNo.Common.Validations;
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.Views;
using IxteNo.Model.DigitalSignatureDocuments;
using IxteNo.Model.Enum;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// Gathers the prefix, number and PIN and, on next, writes the signer's number, certificate
    /// chain and process id into DigitalSignatureDocumentsSettings before passing those settings on
    /// with the prepared signature.
    /// </summary>
    public class DigitalSignatureAuthenticationPageViewModel : BaseViewModel
    {
        #region Properties
        /// <summary>
        /// Platform implementation that prepares the PDF, resolved from the Xamarin.Forms
        /// DependencyService in the constructor.
        /// </summary>
        private readonly IDigitalSignature DigitalSignature;

        /// <summary>
        /// Must be assigned before next is pressed: Navigate reads FileInfo from it and writes into
        /// it without a null check.
        /// </summary>
        public DigitalSignatureDocumentsSettings DigitalSignatureDocumentsSettings { get; set; }

        /// <summary>
        /// Prefixes offered for the number; the selection starts at "+351", set in
        /// LayoutBuilderProperties.
        /// </summary>
        public List<string> CountryCodeList { get; } = new List<string> { "+351", "+55", "+93", "+358", "+355", "+213" };

        private string _countryCode { get; set; }
        public string CountryCode
        {
            get { return _countryCode; }
            set
            {
                _countryCode = value;
                OnPropertyChanged("CountryCode");
            }
        }

        private string _mobileNumber { get; set; }
        public string MobileNumber
        {
            get { return _mobileNumber; }
            set
            {
                _mobileNumber = value;
                OnPropertyChanged("MobileNumber");
            }
        }

        private string _pin { get; set; }
        public string Pin
        {
            get { return _pin; }
            set
            {
                _pin = value;
                OnPropertyChanged("Pin");
            }
        }

        public string MobileNumberField => "Número de Telemóvel";

        public string PinField => "PIN da Assinatura Digital";
        #endregion

        private readonly DigitalSignatureDocumentBc _digitalSignatureDocumentBc = new DigitalSignatureDocumentBc();

        public DigitalSignatureAuthenticationPageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;
            DigitalSignature = DependencyService.Get<IDigitalSignature>();

            LayoutBuilderProperties();

            // Back closes this modal within the digital signature navigation flow.
            CancelButtonCommand = new Command(() => NavigationControl.PopModalAsync(Navigation, NavigationFlow.DigitalSignature));
            NextButtonCommand = new Command(Navigate);
        }

        /// <summary>
        /// Each failed step returns early and clears IsBusy, so the user can press next again; only
        /// full success opens the security code page.
        /// </summary>
        private async void Navigate()
        {
            // Ignores a second tap while a request runs; IsBusy is set only after the fields pass
            // validation.
            if (IsBusy)
            {
                return;
            }

            // An invalid field stops here, before the busy popup is shown, so nothing has to be
            // closed.
            if (!ParamValidation.Prefix(CountryCode) || !ParamValidation.PhoneNumber(MobileNumber) || !ParamValidation.Pin(Pin))
            {
                await Page.DisplayAlert("Informação", "Para continuar necessita de preencher todos os campos.", "OK");
                return;
            }

            IsBusy = true;
            await Navigation.PushPopupAsync(new BusyPopUpPage());

            var settings = DigitalSignatureDocumentsSettings;
            // The number sent to the service joins prefix and number with one space, e.g. "+351"
            // and "912345678" give "+351 912345678".
            settings.MobileNumber = CountryCode + " " + MobileNumber;
            settings.CertificateChain = await _digitalSignatureDocumentBc.GetCertificate(settings.MobileNumber, ErrorAction);
            // A null or empty chain ends the flow; ErrorAction, passed to the request, is the way
            // an error reaches the user.
            if (string.IsNullOrEmpty(settings.CertificateChain))
            {
                IsBusy = false;
                return;
            }

            // The prepared signature holds the hash to sign; the chain is copied onto it because
            // the confirmation page receives it alongside the settings.
            var externalSignature = DigitalSignature.PreparePdfToSign(settings);
            externalSignature.CertificateChain = settings.CertificateChain;

            // Only the hash is sent, with the number, the PIN and the file name; the document
            // itself stays on the device.
            var signStatus = await _digitalSignatureDocumentBc.SCMDSign(externalSignature.DocumentSignatureHash, settings.MobileNumber, Pin, settings.FileInfo.FileName, ErrorAction);
            if (signStatus == null)
            {
                IsBusy = false;
                return;
            }

            // The service reports its outcome as a string code; anything but "200" shows the
            // service's own message.
            if (signStatus.Code != "200")
            {
                ErrorAction(signStatus.Message);
                IsBusy = false;
                return;
            }

            settings.ProcessId = signStatus.ProcessId;
            // The popup is closed here only on success; the error paths use ErrorAction to close
            // it.
            CloseSpinnerPopUp();
            IsBusy = false;

            // The confirmation page opens as the detail of a new master-detail page, with the side
            // menu closed.
            var masterDetail = new MasterDetailPage
            {
                Master = new MasterPage(),
                Detail = new NavigationPage(new ConfirmSecurityCodePage(ConfirmSecurityCodeType.DigitalSignature, settings, externalSignature)),
                IsPresented = false,
                IsGestureEnabled = true
            };
            NavigationControl.PushModalAsync(Navigation, masterDetail, NavigationFlow.DigitalSignature);
        }

        /// <summary>
        /// Closes the busy popup, then shows the message as an alert; it leaves IsBusy to the
        /// caller.
        /// </summary>
        private async void ErrorAction(string message)
        {
            CloseSpinnerPopUp();
            await Page.DisplayAlert("Informação", message, "OK");
        }

        /// <summary>
        /// Fixed colours and titles; it also sets the default prefix.
        /// </summary>
        private void LayoutBuilderProperties()
        {
            BoxViewColor = "#E6E7E8";
            TextColor = "#000000";
            NextButtonTextColor = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            CancelButtonBackgroundColor = "#E6E7E8";
            RequiredFieldSymbolColor = "#E14A55";
            BorderColor = "#3c5dbc";
            IsSubHeaderAvailable = true;
            HeaderTitle = "Assinatura Digital";
            SubTitle = "AUTENTICAÇÃO";
            RequiredFieldSymbol = "*";
            CountryCode = "+351";
            NextButtonTitle = "ASSINAR";
            CancelButtonTitle = "VOLTAR";
        }
    }
}

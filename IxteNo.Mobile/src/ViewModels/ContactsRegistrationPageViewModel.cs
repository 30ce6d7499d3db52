/*
 * Drives the mobile-number step of the digital mobile key sign-up. On construction it starts SMS
 * listening, creates the app fingerprint, fills the country-code choices and screen texts, and
 * restores any saved number. When the user taps next, Navigate checks the entered number and
 * stores it as "code number" in the JoinToCMDData record. It then sends the number, with the
 * device MAC address, to the remote validation call. A positive response stores the returned
 * ProcessId in the NordaVan record and opens the platform's security code page; negative codes
 * show a message and return to the home page, while IsBusy and the busy popup bracket the whole
 * call.
 */
using System;
using System.Collections.Generic;
using IxteNo.Business.Management;
using IxteNo.Common.Constants;
using IxteNo.Data.Components.Repository;
using IxteNo.Model.NordaVanEntity;
using IxteNo.Model.NordaVanService.ValidateMobileNumberService;
using IxteNo.Model.Enum;
using IxteNo.Model.JoinToCMDEntity;
using IxteNo.Model.Service;
using IxteNo.Mobile.Helpers;
using IxteNo.Mobile.Interfaces;
using IxteNo.Mobile.Views;
using IxteNo.Mobile.Views.IOS;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    public class ContactsRegistrationPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Platform service resolved through DependencyService in the constructor; Navigate uses it
        /// only to read the device MAC address sent with the validation request.
        /// </summary>
        private INordavan nordavanService;
        private string _info { get; set; }
        public string Info
        {
            get { return _info; }
            set
            {
                _info = value;
                OnPropertyChanged("Info");
            }
        }

        private List<string> _countryCodeList { get; set; }
        public List<string> CountryCodeList
        {
            get { return _countryCodeList; }
            set
            {
                _countryCodeList = value;
                OnPropertyChanged("CountryCodeList");
            }
        }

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

        private string _mobileNumberField { get; set; }
        public string MobileNumberField
        {
            get { return _mobileNumberField; }
            set
            {
                _mobileNumberField = value;
                OnPropertyChanged("MobileNumberField");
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

        private string _securityCode { get; set; }
        public string SecurityCode
        {
            get { return _securityCode; }
            set
            {
                _securityCode = value;
                OnPropertyChanged("SecurityCode");
            }
        }

        /// <summary>
        /// NordaVanBc performs the remote number validation; the two repositories hold the saved
        /// ProcessId and the entered contact data, each used through HasAny, Get, Insert and Update
        /// without a key, so each is treated as a single record.
        /// </summary>
        readonly NordaVanBc _nordaVanBc = new NordaVanBc();
        readonly NordaVanRepository _nordaVanRepository = new NordaVanRepository();
        readonly JoinToCMDDataRepository _joinToCMDDataRepository = new JoinToCMDDataRepository();

        /// <summary>
        /// Order matters: PopularCountryCodeList sets CountryCode to "+351" before
        /// LayoutBuilderProperties restores the saved number, and that restore fills only
        /// MobileNumber, so this screen always starts with "+351" selected. The commands are bound
        /// last.
        /// </summary>
        public ContactsRegistrationPageViewModel(Page page, INavigation navigation)
        {
            Navigation = navigation;
            Page = page;
            nordavanService = DependencyService.Get<INordavan>();
            ListenToSmsRetriever();
            CreateFingerprint();
            PopularCountryCodeList();
            LayoutBuilderProperties();
            CloseSpinnerPopUp();
            CancelButtonCommand = new Command(CancelTaskAndNavigate);
            NextButtonCommand = new Command(Navigate);
        }

        /// <summary>
        /// Starts the SMS retriever and subscribes to its error event for this view model; each
        /// reported error starts listening again, so one failure does not end the listening.
        /// </summary>
        void ListenToSmsRetriever()
        {
            CommonServices.ListenToSmsRetriever();
            Utilities.Subscribe<string>(this, Events.ErrorEventSmsRetriever, (errorMessage) =>
            {
                CommonServices.ListenToSmsRetriever();
            });
        }

        /// <summary>
        /// Runs from the constructor as async void, so failures are caught here: success leaves the
        /// next button enabled, while an exception disables it, shows an alert with an empty
        /// message and opens the home page modally.
        /// </summary>
        private async void CreateFingerprint()
        {
            try
            {
                ButtonIsEnabled = true;
                AppFingerprintBc.CreateFingerprint();
            }
            catch (Exception e)
            {
                ButtonIsEnabled = false;
                await Page.DisplayAlert("Erro", "", "Ok");
                await Navigation.PushModalAsync(new HomePage());
            }
        }

        /// <summary>
        /// The first entry, "+351", is also the default selection, and it is the only code that
        /// ValidateMobileNumber checks in detail.
        /// </summary>
        private void PopularCountryCodeList()
        {
            CountryCode = "+351";
            CountryCodeList = new List<string> { "+351", "+55", "+93", "+358", "+355", "+213" };
        }

        /// <summary>
        /// Only "+351" numbers are checked. They must have exactly 9 characters and start with one
        /// of the listed prefixes: "912345678" passes (length 9, prefix "91"), while "812345678"
        /// and "91234567" fail. Any other country code returns true without looking at the number.
        /// MobileNumber must not be null; Navigate checks this before calling.
        /// </summary>
        private bool ValidateMobileNumber()
        {
            if (CountryCode == "+351")
            {
                if (MobileNumber.Length == 9)
                {
                    List<string> listOfPrefix = new List<string> { "96", "91", "92", "93" };
                    foreach (var element in listOfPrefix)
                    {
                        if (MobileNumber.StartsWith(element))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            return true;
        }

        private async void Navigate()
        {
            // IsBusy guards against re-entry: a tap while the work is running is ignored until
            // IsBusy is cleared again.
            if (!IsBusy)
            {
                IsBusy = true;
                await Navigation.PushPopupAsync(new BusyPopUpPage());

                if (!string.IsNullOrWhiteSpace(CountryCode) &&
                    !string.IsNullOrWhiteSpace(MobileNumber))
                {
                    // Each early exit closes the spinner before showing the alert and clears
                    // IsBusy, so the next button can be used again.
                    if (!ValidateMobileNumber())
                    {
                        CloseSpinnerPopUp();
                        Page.DisplayAlert("Informação", "Número de telemóvel inválido.", "OK");
                        IsBusy = false;
                        return;
                    }

                    // The number is saved before remote validation as one string, the country code
                    // and number joined by a space (for example "+351 912345678").
                    // LayoutBuilderProperties splits on that space to restore it, so both formats
                    // must stay in step. A new object is inserted when the table is empty and is
                    // otherwise passed to Update.
                    JoinToCMDData joinToCMDData = new JoinToCMDData();
                    joinToCMDData.MobileNumber = CountryCode + " " + MobileNumber;

                    if (!_joinToCMDDataRepository.HasAny())
                    {
                        _joinToCMDDataRepository.Insert(joinToCMDData);
                    }
                    else
                    {
                        _joinToCMDDataRepository.Update(joinToCMDData);
                    }

                    string macAddress = nordavanService.GetMacAddress();

                    // Remote validation call, with ErrorAction passed as the failure callback. A
                    // null result is treated below as a failed validation.
                    ValidateMobileResponse validateMobileNumberResponse =
                        await _nordaVanBc.ValidateMobileNumber(CountryCode, MobileNumber, macAddress, ErrorAction);
                    if (validateMobileNumberResponse == null)
                    {
                        CloseSpinnerPopUp();
                        Page.DisplayAlert("Informação", "Não foi possível validar o seu número de telemóvel.", "OK");
                        IsBusy = false;
                        return;
                    }
                    
                    // Checked before the general success branch: a positive status that carries
                    // code "101" shows the adhesion-limit message instead of continuing.
                    if (validateMobileNumberResponse.Status == true && validateMobileNumberResponse.Code == "101")
                    {
                        CloseSpinnerPopUp();
                        Page.DisplayAlert("Informação", "Atingiu o limite de Adesão à Chave Móvel Digital.", "OK");
                        IsBusy = false;
                        return;
                    }

                    // On success the returned ProcessId replaces any stored one, and a NordaVan
                    // record is inserted only when none exists yet. The page opened depends on
                    // IsAndroid or IsIOS, and both variants get
                    // ConfirmSecurityCodeType.ValidateMobileNumber.
                    if (validateMobileNumberResponse.Status == true)
                    {
                        NordaVan nordaVan = _nordaVanRepository.Get();
                        if (nordaVan == null)
                        {
                            nordaVan = new NordaVan { ProcessId = validateMobileNumberResponse.ProcessId };
                            _nordaVanRepository.Insert(nordaVan);
                        }
                        else
                        {
                            nordaVan.ProcessId = validateMobileNumberResponse.ProcessId;
                            _nordaVanRepository.Update(nordaVan);
                        }

                        if (IsAndroid)
                        {
                            Navigation.PushModalAsync(new ConfirmSecurityCodePage(ConfirmSecurityCodeType.ValidateMobileNumber));
                        }
                        if (IsIOS)
                        {
                            Navigation.PushModalAsync(new ConfirmSecurityCodePageIOS(ConfirmSecurityCodeType.ValidateMobileNumber));
                        }
                    }
                    else
                    {
                        // Negative status: the spinner is closed once, then the response code
                        // selects the message. For "100", "099", "101" and "102", the alert, the
                        // disabling of the button and the return to the home page are queued on
                        // the main thread. Navigate returns right after queuing them, without
                        // waiting for the user to dismiss the alert.
                        CloseSpinnerPopUp();
                        if (validateMobileNumberResponse.Code == "100")
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await Page.DisplayAlert("Erro", "Atingiu o limite máximo para a criação de Chave Móvel Digital neste dispositivo", "OK");
                                ButtonIsEnabled = false;
                                await Navigation.PushModalAsync(new HomePage());
                            });
                            IsBusy = false;
                            return;
                        }
                        if (validateMobileNumberResponse.Code == "099")
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await Page.DisplayAlert("Erro", "Atingiu o limite máximo para a criação de Chave Móvel Digital para o número de telemóvel introduzido.", "OK");
                                ButtonIsEnabled = false;
                                await Navigation.PushModalAsync(new HomePage());
                            });
                            IsBusy = false;
                            return;
                        }
                        if (validateMobileNumberResponse.Code == "101")
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await Page.DisplayAlert("Erro", "Atingiu o limite máximo de tentativas de adesão à Chave Móvel Digital neste dispositivo. Por favor aguardo uns minutos antes de tentar novamente.", "OK");
                                ButtonIsEnabled = false;
                                await Navigation.PushModalAsync(new HomePage());
                            });
                            IsBusy = false;
                            return;
                        }
                        if (validateMobileNumberResponse.Code == "102")
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await Page.DisplayAlert("Erro", "Atingiu o limite máximo de tentativas de adesão à Chave Móvel Digital para o número de telemóvel introduzido. Por favor aguardo uns minutos antes de tentar novamente.", "OK");
                                ButtonIsEnabled = false;
                                await Navigation.PushModalAsync(new HomePage());
                            });
                            IsBusy = false;
                            return;
                        }

                        // Any other code with a negative status gets this generic message, and
                        // IsBusy is then cleared at the end of the method.
                        Page.DisplayAlert("Informação", "Não foi possível validar o seu número de telemóvel.", "OK");
                    }
                }
                else
                {
                    CloseSpinnerPopUp();
                    Page.DisplayAlert("Informação", "Para continuar necessita de preencher todos os campos.", "OK");
                }
                IsBusy = false;
            }
        }

        /// <summary>
        /// Leaves the registration through the base class's NavigateToHomePage, without touching
        /// the stored data.
        /// </summary>
        void CancelTaskAndNavigate()
        {
            NavigateToHomePage();
        }

        /// <summary>
        /// Failure callbacks for the validation call. Both close the spinner, disable the next
        /// button and show the message; this overload takes its text from result.Message.
        /// </summary>
        private void ErrorAction(Result result)
        {
            CloseSpinnerPopUp();
            ButtonIsEnabled = false;
            Page.DisplayAlert("Informação", result.Message, "OK");
        }

        private async void ErrorAction(string message)
        {
            CloseSpinnerPopUp();
            ButtonIsEnabled = false;
            await Page.DisplayAlert("Informação", message, "OK");
        }

        /// <summary>
        /// Sets the colours and Portuguese texts for the shared layout, then restores a previously
        /// saved number. The stored "code number" string is split on the space, and only a two-part
        /// result is used. Only its second part goes into MobileNumber, so "+351 912345678" gives
        /// "912345678"; any other shape leaves MobileNumber unset.
        /// </summary>
        private void LayoutBuilderProperties()
        {
            BoxViewColor = "#E6E7E8";
            TextColor = "#000000";
            TitleColor = "#3c5dbc";
            TextColorSecondOption = "#FFFFFF";
            CancelButtonBackgroundColor = "#E6E7E8";
            NextButtonTextColor = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            RequiredFieldSymbolColor = "#E14A55";
            BorderColor = "#3c5dbc";

            IsSubHeaderAvailable = true;
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "Registo Chave Móvel Digital";
            SubTitle = "NÚMERO DE TELEMÓVEL";
            Info = "Indique o número de telemóvel que ficará associado à sua CMD.";

            RequiredFieldSymbol = "*";
            MobileNumberField = "Número de Telemóvel";

            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "SAIR";

            if (_joinToCMDDataRepository.HasAny())
            {
                JoinToCMDData joinToCMDData = _joinToCMDDataRepository.Get();
                if (!String.IsNullOrEmpty(joinToCMDData.MobileNumber))
                {
                    string[] mobileNumberSplitted = joinToCMDData.MobileNumber.Split(' ');
                    if (mobileNumberSplitted != null && mobileNumberSplitted.Length == 2)
                    {
                        MobileNumber = mobileNumberSplitted[1];
                    }
                }
            }
        }
    }
}

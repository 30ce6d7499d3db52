/*
 * Drives the page where a user replaces a temporary PIN with a new PIN of their own. The
 * constructor sets the display texts and wires the two button commands. The next command shows a
 * busy popup, checks the inputs locally and then calls the authentication component. On a "200"
 * result it navigates to the confirmation page with the username, the new PIN and the returned
 * process id. Every other outcome shows an alert and closes the popup.
 */
using IxteNo.Business.Management;
using IxteNo.Mobile.Views;
using IxteNo.Model;
using IxteNo.Model.AuthenticationService;
using Rg.Plugins.Popup.Extensions;
using System;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// The PIN inputs live in TemporaryPin, DefinitivePin and DefinitivePinConfirmation, while the
    /// properties ending in Field hold label texts.
    /// </summary>
    public class ChangeTemporaryPinPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Raises OnPropertyChanged on each set so that a bound button colour updates at runtime.
        /// </summary>
        string _buttonTextColor { get; set; }
        public string ButtonTextColor
        {
            get { return _buttonTextColor; }
            set
            {
                _buttonTextColor = value;
                OnPropertyChanged("ButtonTextColor");
            }
        }

        /// <summary>
        /// Raises no change notification, and it is sent unchanged to ChangeTemporaryPin and the
        /// confirmation page, so it must be set before the next command runs.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Holds the label text for the current-PIN entry, filled by LayoutBuilderProperties, not a
        /// PIN value.
        /// </summary>
        string _currentPinField { get; set; }
        public string CurrentPinField
        {
            get { return _currentPinField; }
            set
            {
                _currentPinField = value;
                OnPropertyChanged("CurrentPinField");
            }
        }

        /// <summary>
        /// Holds the temporary PIN the user typed, which is sent as the current PIN in the change
        /// request.
        /// </summary>
        string _temporaryPin { get; set; }
        public string TemporaryPin
        {
            get { return _temporaryPin; }
            set
            {
                _temporaryPin = value;
                OnPropertyChanged("TemporaryPin");
            }
        }

        string _newPinField { get; set; }
        public string NewPinField
        {
            get { return _newPinField; }
            set
            {
                _newPinField = value;
                OnPropertyChanged("NewPinField");
            }
        }

        /// <summary>
        /// Holds the new PIN, which must equal DefinitivePinConfirmation before any request is
        /// made.
        /// </summary>
        string _definitivePin { get; set; }
        public string DefinitivePin
        {
            get { return _definitivePin; }
            set
            {
                _definitivePin = value;
                OnPropertyChanged("DefinitivePin");
            }
        }

        string _confirmNewPinField { get; set; }
        public string ConfirmNewPinField
        {
            get { return _confirmNewPinField; }
            set
            {
                _confirmNewPinField = value;
                OnPropertyChanged("ConfirmNewPinField");
            }
        }

        string _definitivePinConfirmation { get; set; }
        public string DefinitivePinConfirmation
        {
            get { return _definitivePinConfirmation; }
            set
            {
                _definitivePinConfirmation = value;
                OnPropertyChanged("DefinitivePinConfirmation");
            }
        }

        /// <summary>
        /// Each view model creates and keeps its own authentication component for every change
        /// request.
        /// </summary>
        JwtAuthenticationBc _jwtAuthenticationBc = new JwtAuthenticationBc();

        /// <summary>
        /// Page and Navigation must be stored first, because both commands and every alert use
        /// them.
        /// </summary>
        public ChangeTemporaryPinPageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;

            LayoutBuilderProperties();

            CancelButtonCommand = new Command(CancelTaskAndNavigate);
            NextButtonCommand = new Command(ChangeTemporaryPinAndNavigate);
        }

        /// <summary>
        /// Opens the home page as a modal without awaiting it, so the command returns at once.
        /// </summary>
        private void CancelTaskAndNavigate()
        {
            Navigation.PushModalAsync(new HomePage());
        }

        /// <summary>
        /// Runs as async void from a Command, and the busy popup is pushed before validation, so
        /// each branch below must close it itself.
        /// </summary>
        private async void ChangeTemporaryPinAndNavigate()
        {
            await Navigation.PushPopupAsync(new BusyPopUpPage());

            // Whitespace-only input counts as empty, so a PIN of just spaces fails here before any
            // request is made.
            if (!string.IsNullOrWhiteSpace(TemporaryPin) && !string.IsNullOrWhiteSpace(DefinitivePin) && !string.IsNullOrWhiteSpace(DefinitivePinConfirmation))
            {
                // An exact, case-sensitive string comparison, so "1234" and "1234 " do not match.
                if (DefinitivePin == DefinitivePinConfirmation)
                {
                    try
                    {
                        // GeneralErrorAction is passed as a callback, so error messages from the
                        // component are shown on this page and also close the spinner.
                        ChangePinResponse changeTemporaryPinResponse = await _jwtAuthenticationBc.ChangeTemporaryPin(Username, TemporaryPin, DefinitivePin, GeneralErrorAction);

                        if (changeTemporaryPinResponse != null)
                        {
                            // The result code is compared as a string, so only the exact text
                            // "200" counts as success.
                            if (changeTemporaryPinResponse.Result.Code == "200")
                            {
                                // The spinner is closed before the modal push, whereas the failure
                                // branches below close it only after the alert is dismissed.
                                CloseSpinnerPopUp();
                                await Navigation.PushModalAsync(new ChangePinConfirmationPage(Username, DefinitivePin, changeTemporaryPinResponse.ProcessId));
                            }
                            else if (changeTemporaryPinResponse.Result.Code == "703")
                            {
                                await Page.DisplayAlert("Informação", "O Pin temporário introduzido está inválido.", "OK");
                                CloseSpinnerPopUp();
                            }
                            else
                            {
                                await Page.DisplayAlert("Informação", "Não foi possível alterar o Pin, tente novamente.", "OK");
                                CloseSpinnerPopUp();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from the request ends here with a generic alert, and the
                        // exception details are discarded.
                        await Page.DisplayAlert("Informação", "Não foi possível alterar o Pin, tente novamente ou contacte o suporte.", "OK");
                        CloseSpinnerPopUp();
                    }
                }
                else
                {
                    await Page.DisplayAlert("Informação", "O campo 'Novo Pin' e 'Confirmação Novo Pin' não coincidem.", "OK");
                    CloseSpinnerPopUp();
                }
            }
            else
            {
                await Page.DisplayAlert("Informação", "Os campos com * são de preenchimento obrigatório.", "OK");
                CloseSpinnerPopUp();
            }
        }

        /// <summary>
        /// Can be called by the authentication component while the request is pending, and it shows
        /// the given message and then closes the spinner.
        /// </summary>
        private async void GeneralErrorAction(string message)
        {
            await Page.DisplayAlert("Informação", message, "OK");
            CloseSpinnerPopUp();
        }

        /// <summary>
        /// Runs once from the constructor and sets the colours, titles, field labels and
        /// required-field hints through the inherited bindable properties.
        /// </summary>
        private void LayoutBuilderProperties()
        {
            TitleColor = "#3c5dbc";
            TextColor = "#000000";
            BorderColor = "#3c5dbc";
            ButtonTextColor = "#FFFFFF";
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "PIN DE AUTENTICAÇÃO DA CMD";
            SubTitle = "Alterar PIN";
            CurrentPinField = "PIN atual de autenticação da CMD";
            NewPinField = "Definir novo PIN de autenticação da CMD";
            ConfirmNewPinField = "Confirmar novo PIN de autenticação da CMD";
            AuxRequiredField1 = "PIN atual de autenticação da CMD campo obrigatório";
            AuxRequiredField2 = "Definir novo PIN de autenticação da CMD campo obrigatório";
            AuxRequiredField3 = "Confirmar novo PIN de autenticação da CMD campo obrigatório";
            IsSubHeaderAvailable = true;
            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "SAIR";
        }
    }
}
